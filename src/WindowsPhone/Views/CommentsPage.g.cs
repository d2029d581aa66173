#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class CommentsPage : global::Fenvodex.Views.DetailPage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style DefaultText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style HeaderText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style AuthorText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style CommentText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style DateText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid RootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid ContentWrapper;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid CommentFooter;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox CommentBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.FontIcon SubmitButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LoadingGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingSpinner;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ScrollViewer ContentScrollViewer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock EmptyTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock ErrorTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock LikeCountTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock FlipCountTextBlock;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///WindowsPhone/Views/CommentsPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            DefaultText = (global::Windows.UI.Xaml.Style)this.FindName("DefaultText");
            HeaderText = (global::Windows.UI.Xaml.Style)this.FindName("HeaderText");
            AuthorText = (global::Windows.UI.Xaml.Style)this.FindName("AuthorText");
            CommentText = (global::Windows.UI.Xaml.Style)this.FindName("CommentText");
            DateText = (global::Windows.UI.Xaml.Style)this.FindName("DateText");
            RootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("RootGrid");
            ContentWrapper = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("ContentWrapper");
            CommentFooter = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("CommentFooter");
            CommentBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("CommentBox");
            SubmitButton = (global::Windows.UI.Xaml.Controls.FontIcon)this.FindName("SubmitButton");
            LoadingGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LoadingGrid");
            LoadingSpinner = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingSpinner");
            ContentScrollViewer = (global::Windows.UI.Xaml.Controls.ScrollViewer)this.FindName("ContentScrollViewer");
            EmptyTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("EmptyTextBlock");
            ErrorTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("ErrorTextBlock");
            LikeCountTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("LikeCountTextBlock");
            FlipCountTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FlipCountTextBlock");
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
                    element1.PointerReleased += this.CommentAvatar_PointerReleased;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element2 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element2.TextChanged += this.CommentBox_TextChanged;
                    global::Windows.UI.Xaml.UIElement element2_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element2_1.GotFocus += this.CommentBox_GotFocus;
                    element2_1.LostFocus += this.CommentBox_LostFocus;
                    element2_1.KeyUp += this.CommentBox_KeyUp;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.PointerPressed += this.SubmitButton_PointerPressed;
                    element3.PointerReleased += this.SubmitButton_PointerReleased;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)target;
                    element4.PointerReleased += this.Avatar_PointerReleased;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)target;
                    element5.PointerReleased += this.Avatar_PointerReleased;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element6 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element6.ItemClick += this.Flips_ItemClick;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.UIElement element7 = (global::Windows.UI.Xaml.UIElement)target;
                    element7.PointerReleased += this.Avatar_PointerReleased;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.UIElement element8 = (global::Windows.UI.Xaml.UIElement)target;
                    element8.PointerReleased += this.Avatar_PointerReleased;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
