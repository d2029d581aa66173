#pragma warning disable 1591

namespace Fenvodex.Views.Settings
{
    partial class InternalSettingsControl : global::Fenvodex.Views.Settings.SettingsDetailControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ScrollViewer FormPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox WebAppServerComboBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel WebAppServerOtherPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox WebAppServerHost;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox WebAppServerUser;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox WebAppServerPassword;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox ContentGuideOverride;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox Tuuid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox Udid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch FreeScrollingToggleSwitch;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch MemoryLoggingToggleSwitch;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch UsageTestServerToggleSwitch;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView WebAppSettingsListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LogPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ScrollViewer LogTextScrollViewer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock LogTextBlock;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/Settings/InternalSettingsControl.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            FormPanel = (global::Windows.UI.Xaml.Controls.ScrollViewer)this.FindName("FormPanel");
            WebAppServerComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("WebAppServerComboBox");
            WebAppServerOtherPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("WebAppServerOtherPanel");
            WebAppServerHost = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("WebAppServerHost");
            WebAppServerUser = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("WebAppServerUser");
            WebAppServerPassword = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("WebAppServerPassword");
            ContentGuideOverride = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("ContentGuideOverride");
            Tuuid = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("Tuuid");
            Udid = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("Udid");
            FreeScrollingToggleSwitch = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("FreeScrollingToggleSwitch");
            MemoryLoggingToggleSwitch = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("MemoryLoggingToggleSwitch");
            UsageTestServerToggleSwitch = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("UsageTestServerToggleSwitch");
            WebAppSettingsListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("WebAppSettingsListView");
            LogPanel = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LogPanel");
            LogTextScrollViewer = (global::Windows.UI.Xaml.Controls.ScrollViewer)this.FindName("LogTextScrollViewer");
            LogTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("LogTextBlock");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element1 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element1.Click += this.ReportBug_Click;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.Selector element2 = (global::Windows.UI.Xaml.Controls.Primitives.Selector)target;
                    element2.SelectionChanged += this.WebAppServerComboBox_SelectionChanged;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element3.Click += this.SaveButton_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element4.Click += this.SaveRestartButton_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element5.Click += this.RestartButton_Click;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.ToggleSwitch element6 = (global::Windows.UI.Xaml.Controls.ToggleSwitch)target;
                    element6.Toggled += this.FreeScrollingToggleSwitch_Toggled;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.Controls.ToggleSwitch element7 = (global::Windows.UI.Xaml.Controls.ToggleSwitch)target;
                    element7.Toggled += this.MemoryLoggingToggleSwitch_Toggled;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.Controls.ToggleSwitch element8 = (global::Windows.UI.Xaml.Controls.ToggleSwitch)target;
                    element8.Toggled += this.UsageTestServerToggleSwitch_Toggled;
                }
                break;
            case 9:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element9 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element9.Click += this.DeleteCacheButton_Click;
                }
                break;
            case 10:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element10 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element10.Click += this.DeleteTileCacheButton_Click;
                }
                break;
            case 11:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element11 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element11.Click += this.ResetSettingsButton_click;
                }
                break;
            case 12:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element12 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element12.Click += this.LogShow_Click;
                }
                break;
            case 13:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element13 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element13.Click += this.LogHide_Click;
                }
                break;
            case 14:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element14 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element14.Click += this.LogCopy_Click;
                }
                break;
            case 15:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element15 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element15.Click += this.LogShare_Click;
                }
                break;
            case 16:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element16 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element16.Click += this.LogClear_Click;
                }
                break;
            case 17:
                {
                    global::Windows.UI.Xaml.Controls.ToggleSwitch element17 = (global::Windows.UI.Xaml.Controls.ToggleSwitch)target;
                    element17.Toggled += this.LogWrapToggleSwitch_Toggled;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
