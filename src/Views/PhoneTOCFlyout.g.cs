#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class PhoneTOCFlyout : global::Fenvodex.Views.PhoneFlyout, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid rootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.SolidColorBrush rootGridBackgroundBrush;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Controls.FenvodexPivot PivotControl;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Canvas AbsoluteCanvas;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/PhoneTOCFlyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            rootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("rootGrid");
            rootGridBackgroundBrush = (global::Windows.UI.Xaml.Media.SolidColorBrush)this.FindName("rootGridBackgroundBrush");
            PivotControl = (global::Fenvodex.Controls.FenvodexPivot)this.FindName("PivotControl");
            AbsoluteCanvas = (global::Windows.UI.Xaml.Controls.Canvas)this.FindName("AbsoluteCanvas");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Fenvodex.Controls.VariableSizeGridListView element1 = (global::Fenvodex.Controls.VariableSizeGridListView)target;
                    element1.TileClicked += this.Grid_TileClicked;
                    element1.ProfileClicked += this.Grid_ProfileClicked;
                    element1.NotificationsClicked += this.Grid_NotificationsClicked;
                    element1.SettingsClicked += this.Grid_SettingsClicked;
                    global::Windows.UI.Xaml.FrameworkElement element1_1 = (global::Windows.UI.Xaml.FrameworkElement)target;
                    element1_1.Loaded += this.Grid_Loaded;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
