#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class SectionCoverView : global::Fenvodex.Controls.CoverView, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Controls.FenvodexImage Image;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock TitleTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock DescriptionTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock AuthorTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock ArticleCountTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid MetricsGrid;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Fenvodex.WindowsPhone81/Views/HomeFeed/SectionCoverView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            Image = (global::Fenvodex.Controls.FenvodexImage)this.FindName("Image");
            TitleTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("TitleTextBlock");
            DescriptionTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("DescriptionTextBlock");
            AuthorTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("AuthorTextBlock");
            ArticleCountTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("ArticleCountTextBlock");
            MetricsGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("MetricsGrid");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Fenvodex.Controls.FenvodexImage element1 = (global::Fenvodex.Controls.FenvodexImage)target;
                    element1.ImageOpened += this.Image_ImageOpened;
                    element1.ImageFailed += this.Image_ImageFailed;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
