#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class HomePage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Common.BasePage Root;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Pivot HomePivot;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/HomeFeed/HomePage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            Root = (global::Fenvodex.Common.BasePage)this.FindName("Root");
            HomePivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("HomePivot");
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
                    global::Fenvodex.Views.HomeFeed.SectionView element1 = (global::Fenvodex.Views.HomeFeed.SectionView)target;
                    element1.Loaded += this.CoverStoriesSectionView_Loaded;
                    element1.Unloaded += this.CoverStoriesSectionView_Unloaded;
                    element1.ItemFlipped += this.CoverStoriesSectionView_ItemFlipped;
                }
                break;
            case 2:
                {
                    global::Fenvodex.Views.HomeFeed.CoverStoriesCoverView element2 = (global::Fenvodex.Views.HomeFeed.CoverStoriesCoverView)target;
                    element2.Loaded += this.CoverStoriesCoverView_Loaded;
                    element2.Unloaded += this.CoverStoriesCoverView_Unloaded;
                    element2.HamburgerPointerReleased += this.CoverStoriesCoverView_HamburgerPointerReleased;
                    element2.SearchPointerReleased += this.CoverStoriesCoverView_SearchPointerReleased;
                }
                break;
            case 3:
                {
                    global::Fenvodex.Views.HomeFeed.FollowingView element3 = (global::Fenvodex.Views.HomeFeed.FollowingView)target;
                    element3.Loaded += this.FollowingView_Loaded;
                    element3.Unloaded += this.FollowingView_Unloaded;
                    element3.TabBarSelectionChanged += this.TabView_TabBarSelectionChanged;
                }
                break;
            case 4:
                {
                    global::Fenvodex.Views.HomeFeed.SearchView element4 = (global::Fenvodex.Views.HomeFeed.SearchView)target;
                    element4.Loaded += this.SearchView_Loaded;
                    element4.Unloaded += this.SearchView_Unloaded;
                }
                break;
            case 5:
                {
                    global::Fenvodex.Views.HomeFeed.NotificationView element5 = (global::Fenvodex.Views.HomeFeed.NotificationView)target;
                    element5.Loaded += this.NotificationView_Loaded;
                    element5.Unloaded += this.NotificationView_Unloaded;
                    element5.TabBarSelectionChanged += this.TabView_TabBarSelectionChanged;
                }
                break;
            case 6:
                {
                    global::Fenvodex.Views.HomeFeed.ProfileView element6 = (global::Fenvodex.Views.HomeFeed.ProfileView)target;
                    element6.Loaded += this.ProfileView_Loaded;
                    element6.Unloaded += this.ProfileView_Unloaded;
                    element6.CreateNewMagazine += this.ProfileView_CreateNewMagazine;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.Controls.AppBarButton element7 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                    element7.Click += this.AppBarRefresh_Click;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.Controls.AppBarButton element8 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                    element8.Click += this.AppBarBackToTop_Click;
                }
                break;
            case 9:
                {
                    global::Windows.UI.Xaml.Controls.Pivot element9 = (global::Windows.UI.Xaml.Controls.Pivot)target;
                    element9.SelectionChanged += this.HomePivot_SelectionChanged;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
