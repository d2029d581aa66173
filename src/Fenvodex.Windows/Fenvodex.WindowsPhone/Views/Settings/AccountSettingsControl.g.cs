#pragma warning disable 1591

namespace Fenvodex.Views.Settings
{
    partial class AccountSettingsControl : global::Fenvodex.Views.Settings.SettingsDetailControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingProgressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox FullNameTextBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox UserNameTextBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox BioTextBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel AvatarPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton SubmitButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Controls.FenvodexImage AvatarImage;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Fenvodex.Windows/Fenvodex.WindowsPhone/Views/Settings/AccountSettingsControl.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            LoadingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingProgressRing");
            FullNameTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("FullNameTextBox");
            UserNameTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("UserNameTextBox");
            BioTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("BioTextBox");
            AvatarPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("AvatarPanel");
            SubmitButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("SubmitButton");
            AvatarImage = (global::Fenvodex.Controls.FenvodexImage)this.FindName("AvatarImage");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.UIElement element1 = (global::Windows.UI.Xaml.UIElement)target;
                    element1.KeyDown += this.FullNameTextBox_KeyDown;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)target;
                    element2.KeyDown += this.UserNameTextBox_KeyDown;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.KeyDown += this.BioTextBox_KeyDown;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element4.Click += this.MoreSettings_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element5.Click += this.SubmitButton_Click;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.UIElement element6 = (global::Windows.UI.Xaml.UIElement)target;
                    element6.PointerReleased += this.AvatarImage_PointerReleased;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
