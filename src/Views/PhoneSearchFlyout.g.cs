#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class PhoneSearchFlyout : global::Fenvodex.Views.PhoneFlyout, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid rootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.SolidColorBrush rootGridBackgroundBrush;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid SearchResultsBackdrop;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView SearchResultsScrollViewer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border SearchBoxBorder;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem SearchButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem ClearButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox SearchBox;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/PhoneSearchFlyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            rootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("rootGrid");
            rootGridBackgroundBrush = (global::Windows.UI.Xaml.Media.SolidColorBrush)this.FindName("rootGridBackgroundBrush");
            SearchResultsBackdrop = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("SearchResultsBackdrop");
            SearchResultsScrollViewer = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("SearchResultsScrollViewer");
            SearchBoxBorder = (global::Windows.UI.Xaml.Controls.Border)this.FindName("SearchBoxBorder");
            SearchButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("SearchButton");
            ClearButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("ClearButton");
            SearchBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("SearchBox");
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
                    element1.PointerReleased += this.SearchResultsBackdrop_Click;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)target;
                    element2.PointerEntered += this.SearchResultsScrollViewer_PointerEntered;
                    global::Windows.UI.Xaml.Controls.Primitives.Selector element2_1 = (global::Windows.UI.Xaml.Controls.Primitives.Selector)target;
                    element2_1.SelectionChanged += this.SearchResult_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.PointerReleased += this.Search_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)target;
                    element4.PointerReleased += this.Clear_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element5 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element5.TextChanged += this.SearchBox_TextChanged;
                    global::Windows.UI.Xaml.UIElement element5_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element5_1.GotFocus += this.SearchBox_GotFocus;
                    element5_1.LostFocus += this.SearchBox_LostFocus;
                    element5_1.KeyUp += this.SearchBox_KeyUp;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element6 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element6.ItemClick += this.Tile_Clicked;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
