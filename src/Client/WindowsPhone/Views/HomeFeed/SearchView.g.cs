#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class SearchView : global::Fenvodex.Controls.FenvodexImageParent, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource SearchResultsGroups;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid SearchResultsList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView SearchResultsListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel SearchingProgressBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing SearchingProgressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SearchingProgressText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel ErrorMessageBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock ErrorMessageText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid ContentGuideGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Views.HomeFeed.ContentGuideListView ContentGuideList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem CancelButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Client/WindowsPhone/Views/HomeFeed/SearchView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            SearchResultsGroups = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("SearchResultsGroups");
            SearchResultsList = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("SearchResultsList");
            SearchResultsListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("SearchResultsListView");
            SearchingProgressBox = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("SearchingProgressBox");
            SearchingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("SearchingProgressRing");
            SearchingProgressText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SearchingProgressText");
            ErrorMessageBox = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("ErrorMessageBox");
            ErrorMessageText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("ErrorMessageText");
            ContentGuideGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("ContentGuideGrid");
            ContentGuideList = (global::Fenvodex.Views.HomeFeed.ContentGuideListView)this.FindName("ContentGuideList");
            CancelButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("CancelButton");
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
                    global::Windows.UI.Xaml.Controls.ListViewBase element1 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element1.ItemClick += this.SearchViewTopicGridView_ItemClick;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element2 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element2.ItemClick += this.SearchResultsListView_ItemClick;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.PointerReleased += this.CancelButton_PointerReleased;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)target;
                    element4.PointerReleased += this.Search_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)target;
                    element5.PointerReleased += this.Clear_Click;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element6 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element6.TextChanged += this.SearchBox_TextChanged;
                    global::Windows.UI.Xaml.UIElement element6_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element6_1.GotFocus += this.SearchBox_GotFocus;
                    element6_1.LostFocus += this.SearchBox_LostFocus;
                    element6_1.KeyDown += this.SearchBox_KeyDown;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
