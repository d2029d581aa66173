#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class WebSitePage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid RootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.WebView WebView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LoadingGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingProgressRing;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Fenvodex.WindowsPhone/Views/WebSitePage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            RootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("RootGrid");
            WebView = (global::Windows.UI.Xaml.Controls.WebView)this.FindName("WebView");
            LoadingGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LoadingGrid");
            LoadingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingProgressRing");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.Controls.WebView element1 = (global::Windows.UI.Xaml.Controls.WebView)target;
                    element1.LoadCompleted += this.WebView_LoadCompleted;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
