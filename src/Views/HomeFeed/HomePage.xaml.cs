/*
 * Runs the home screen as a five-tab pivot and sits between the hosted tab views and the page's
 * navigation and back handling. Each tab view registers itself in a field when it loads and clears
 * that field when it unloads, so every later call checks for null first. The selected tab and each
 * tab's inner tab-bar index are written to page state and read back from it. The selected tab
 * waits in _pendingPivotIndex until Loaded applies it. The cover stories tab picks a cover item
 * from the shared cover stories Section and handles that section's fetches ahead of its
 * SectionView. The search tab keeps its last results in static fields.
 */
using Fenvodex.Common;
using Fenvodex.Data;
using Fenvodex.Models;
using Fenvodex.Views.Items;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Fenvodex.Views.HomeFeed
{
    /// <summary>
    /// The home screen: a pivot with the cover stories, following, search, notifications and profile tabs.
    /// </summary>
    public sealed partial class HomePage : BasePage
    {
        /// <summary>
        /// Page-state key for HomePivot.SelectedIndex.
        /// </summary>
        private const string kPageStateSelectedPivotIndex = "SelectedPivotIndex";
        /// <summary>
        /// Formatted with the pivot's enum value to give one key per tab, e.g.
        /// "SecondaryPivotSelectedIndex_Following".
        /// </summary>
        private const string kPageStateSecondaryPivotSelectedIndexFormat = "SecondaryPivotSelectedIndex_{0}";

        // The last search shown in the search tab, restored when the tab is shown again
        private static string _lastSearchQuery;
        /// <summary>
        /// Static, so the last search outlives this page instance and comes back in a new HomePage
        /// within the same process.
        /// </summary>
        private static SearchResponse _lastSearchResponse;

        /// <summary>
        /// Tab index read from page state, held until Loaded can set it on HomePivot; -1 means
        /// nothing is pending.
        /// </summary>
        private int _pendingPivotIndex = -1;

        /// <summary>
        /// Each view field below is set by that view's Loaded handler and cleared by its Unloaded
        /// handler, so null means the view is not in the tree.
        /// </summary>
        private CoverStoriesCoverView _coverStoriesCoverView;
        private SectionView _coverStoriesSectionView;
        /// <summary>
        /// The SectionView that InitWithSection has already run on; later Loaded events of the same
        /// view skip that call, which would clear its items and fetch again.
        /// </summary>
        private SectionView _initializedCoverStoriesSectionView;
        private FollowingView _followingView;
        private SearchView _searchView;
        private NotificationView _notificationView;
        private ProfileView _profileView;

        /// <summary>
        /// The tabs of the home pivot.
        /// </summary>
        public ObservableCollection<HomePagePivot> Pivots { get; private set; }

        public HomePage()
        {
            // Pivots is filled before InitializeComponent, so the pivot already has its tabs when
            // the XAML binds to it.
            this.Pivots = new ObservableCollection<HomePagePivot>
            {
                new HomePagePivot { Type = HomePagePivot.PageType.CoverStories },
                new HomePagePivot { Type = HomePagePivot.PageType.Following },
                new HomePagePivot { Type = HomePagePivot.PageType.Search },
                new HomePagePivot { Type = HomePagePivot.PageType.Notifications },
                new HomePagePivot { Type = HomePagePivot.PageType.Profile }
            };

            this.InitializeComponent();

            this.Loaded += HomePage_Loaded;
            this.NavigationHelper.LoadState += NavigationHelper_LoadState;
            this.NavigationHelper.SaveState += NavigationHelper_SaveState;
        }

        #region Page state

        private void HomePage_Loaded(object sender, RoutedEventArgs e)
        {
            // Out-of-range indexes from old state are ignored. The field is reset either way, so a
            // later Loaded does not select that tab again.
            if (_pendingPivotIndex >= 0 && _pendingPivotIndex < this.Pivots.Count)
            {
                this.HomePivot.SelectedIndex = _pendingPivotIndex;
            }
            _pendingPivotIndex = -1;
        }

        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            if (e.PageState != null)
            {
                foreach (var pivot in this.Pivots)
                {
                    // Tabs with no saved key keep their current SecondaryPivotSelectedIndex.
                    string key = string.Format(kPageStateSecondaryPivotSelectedIndexFormat, pivot.Type);
                    if (e.PageState.ContainsKey(key))
                        pivot.SecondaryPivotSelectedIndex = (int)e.PageState[key];
                }

                if (e.PageState.ContainsKey(kPageStateSelectedPivotIndex))
                    _pendingPivotIndex = (int)e.PageState[kPageStateSelectedPivotIndex];
            }
        }

        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // Writes every key on each save, so the next LoadState finds a value for each tab.
            e.PageState[kPageStateSelectedPivotIndex] = this.HomePivot.SelectedIndex;
            foreach (var pivot in this.Pivots)
            {
                e.PageState[string.Format(kPageStateSecondaryPivotSelectedIndexFormat, pivot.Type)] = pivot.SecondaryPivotSelectedIndex;
            }
        }

        #endregion

        #region Pivot

        private void HomePivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ShowImagesOnlyForCurrentPivot();
        }

        /// <summary>
        /// Only the tab that is shown keeps its images loaded.
        /// </summary>
        private void ShowImagesOnlyForCurrentPivot()
        {
            // SelectedItem can be null (no selection yet). Then currentType is null, and no view
            // is told that its tab is the current one.
            var current = this.HomePivot.SelectedItem as HomePagePivot;
            HomePagePivot.PageType? currentType = current != null ? current.Type : (HomePagePivot.PageType?)null;

            // Views that are not loaded are skipped. Each loaded view is told whether its own tab
            // is the one selected.
            if (_coverStoriesSectionView != null)
                _coverStoriesSectionView.SetShouldShowImages(currentType == HomePagePivot.PageType.CoverStories, true);
            if (_followingView != null)
                _followingView.ShowImagesOnlyForCurrentPage(currentType != HomePagePivot.PageType.Following);
            if (_searchView != null)
                _searchView.ShowImagesOnlyForCurrentPage(currentType != HomePagePivot.PageType.Search);
            if (_notificationView != null)
                _notificationView.ShowImagesOnlyForCurrentPage(currentType != HomePagePivot.PageType.Notifications);
            if (_profileView != null)
                _profileView.SetShouldShowImages(currentType == HomePagePivot.PageType.Profile, true);
        }

        private void TabView_TabBarSelectionChanged(object sender, TabBarSelectionChangedEventArgs e)
        {
            // Remember the tab bar selection of the following and notifications views
            var view = sender as FrameworkElement;
            // The following and notifications views have their HomePagePivot as DataContext. The
            // index stored here is what SaveState writes out.
            var pivot = view != null ? view.DataContext as HomePagePivot : null;
            if (pivot != null)
            {
                pivot.SecondaryPivotSelectedIndex = e.SelectedIndex;
            }
        }

        #endregion

        #region Cover stories

        private void CoverStoriesSectionView_Loaded(object sender, RoutedEventArgs e)
        {
            var sectionView = sender as SectionView;
            // The same cover stories Section object is used by this page, its cover view and its
            // SectionView.
            var section = Section.Get(Section.kCoverStoriesRemoteId);

            // Choose the cover item before the feed under the cover picks its item templates: the feed shows
            // that item with the cover stories cover template. So this page handles a fetch before the feed does.
            section.FeedFetcher.SectionFeedFetchCompleted -= CoverStoriesFeedFetcher_SectionFeedFetchCompleted;
            // Removing first keeps exactly one subscription when Loaded fires more than once.
            section.FeedFetcher.SectionFeedFetchCompleted += CoverStoriesFeedFetcher_SectionFeedFetchCompleted;
            this.InitCoverStoriesCover(section);

            // InitWithSection runs once per view instance. Passing no item id, offset 0 and a
            // closed cover starts the feed at its top.
            if (sectionView != null && sectionView != _initializedCoverStoriesSectionView)
            {
                // Fetches the cover stories when there are none yet
                sectionView.InitWithSection(section, null, 0, false);
                _initializedCoverStoriesSectionView = sectionView;
            }
            _coverStoriesSectionView = sectionView;
            // Tells the newly loaded view whether the current tab is its own.
            this.ShowImagesOnlyForCurrentPivot();
        }

        private void CoverStoriesSectionView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Drops the subscription so the shared fetcher stops calling this page while the feed
            // is not shown.
            Section.Get(Section.kCoverStoriesRemoteId).FeedFetcher.SectionFeedFetchCompleted -= CoverStoriesFeedFetcher_SectionFeedFetchCompleted;
            _coverStoriesSectionView = null;
        }

        private void CoverStoriesSectionView_ItemFlipped(object sender, ItemActionEventArgs e)
        {
            ItemHelper.FlipButtonClick(e.Item, this.AbsoluteCanvas);
        }

        protected override bool GetShareContent(DataRequest request)
        {
            // The share content is the cover stories feed's last shared item. When there is no
            // feed or ItemHelper does not take the item, the base page decides.
            if (_coverStoriesSectionView != null && ItemHelper.GetShareContent(_coverStoriesSectionView.LastSharedItem, request))
            {
                return true;
            }
            return base.GetShareContent(request);
        }

        private void CoverStoriesCoverView_Loaded(object sender, RoutedEventArgs e)
        {
            _coverStoriesCoverView = sender as CoverStoriesCoverView;
            // Either view can load first, so both Loaded handlers try to fill the cover.
            this.InitCoverStoriesCover(Section.Get(Section.kCoverStoriesRemoteId));
        }

        private void CoverStoriesCoverView_Unloaded(object sender, RoutedEventArgs e)
        {
            _coverStoriesCoverView = null;
        }

        private void CoverStoriesFeedFetcher_SectionFeedFetchCompleted(object sender, FeedFetchEventArgs e)
        {
            // Only fetches of new items can change the cover. Fetches of further pages are left
            // alone.
            if (e.IsNewItemFetch)
            {
                // Take the new items before choosing the cover: SectionView then finds nothing stashed
                if (e.StashedNewItems.Count > 0) e.Section.FeedFetcher.UseNewItems();
                this.InitCoverStoriesCover(e.Section);
            }
        }

        /// <summary>
        /// Shows the best cover stories item on the cover: the one ranked first by <see cref="ChooseCoverStoriesItemComparer"/>.
        /// Opening the cover (tapping it) slides it away from the cover stories feed under it.
        /// </summary>
        private void InitCoverStoriesCover(Section section)
        {
            // The cover item is chosen once and stored on the Section, so other pages and later
            // loads show the same item. FirstOrDefault gives null when Items is empty, and then
            // the cover view is not touched.
            if (section.CoverStoriesCoverItem == null)
            {
                section.CoverStoriesCoverItem = section.Items.OrderBy(item => item, new ChooseCoverStoriesItemComparer()).FirstOrDefault();
            }

            // InitWithItem runs only when the item changes, so a cover that already shows this
            // item is not reset.
            if (_coverStoriesCoverView != null && section.CoverStoriesCoverItem != null && _coverStoriesCoverView.Item != section.CoverStoriesCoverItem)
            {
                _coverStoriesCoverView.InitWithItem(section.CoverStoriesCoverItem);
            }
        }

        private void CoverStoriesCoverView_HamburgerPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Flyouts open on AbsoluteCanvas. CanGoBack and GoBack below let the back key close
            // them.
            PhoneTOCFlyout.Instance.ExpandOnParent(this.AbsoluteCanvas);
        }

        private void CoverStoriesCoverView_SearchPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            PhoneSearchFlyout.Instance.ExpandOnParent(this.AbsoluteCanvas);
        }

        #endregion

        #region Following, search, notifications and profile

        private void FollowingView_Loaded(object sender, RoutedEventArgs e)
        {
            _followingView = sender as FollowingView;
            this.ShowImagesOnlyForCurrentPivot();
        }

        private void FollowingView_Unloaded(object sender, RoutedEventArgs e)
        {
            _followingView = null;
        }

        private void SearchView_Loaded(object sender, RoutedEventArgs e)
        {
            _searchView = sender as SearchView;
            // Restores only when both a non-empty query and a response were saved from the last
            // unload.
            if (!string.IsNullOrEmpty(_lastSearchQuery) && _lastSearchResponse != null)
            {
                _searchView.RestoreSearchResults(_lastSearchQuery, _lastSearchResponse);
            }
            this.ShowImagesOnlyForCurrentPivot();
        }

        private void SearchView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_searchView != null)
            {
                // Captures the current search before the field is cleared, for the next
                // SearchView_Loaded.
                _lastSearchQuery = _searchView.CurrentSearchQuery;
                _lastSearchResponse = _searchView.CurrentSearchResponse;
            }
            _searchView = null;
        }

        private void NotificationView_Loaded(object sender, RoutedEventArgs e)
        {
            _notificationView = sender as NotificationView;
            this.ShowImagesOnlyForCurrentPivot();
        }

        private void NotificationView_Unloaded(object sender, RoutedEventArgs e)
        {
            _notificationView = null;
        }

        private void ProfileView_Loaded(object sender, RoutedEventArgs e)
        {
            _profileView = sender as ProfileView;
            this.ShowImagesOnlyForCurrentPivot();
        }

        private void ProfileView_Unloaded(object sender, RoutedEventArgs e)
        {
            _profileView = null;
        }

        private void ProfileView_CreateNewMagazine(object sender, EventArgs e)
        {
            PhoneCreateFlyout.Instance.ExpandOnParent(this.AbsoluteCanvas);
        }

        #endregion

        #region App bar

        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            // The app bar acts only on the cover stories and notifications tabs; on the other tabs
            // these buttons do nothing.
            var current = this.HomePivot.SelectedItem as HomePagePivot;
            if (current == null)
            {
                return;
            }
            if (current.Type == HomePagePivot.PageType.CoverStories)
            {
                // Both the cover and the feed under it are refreshed. Refresh(false) leaves the
                // cover open or closed as it is.
                if (_coverStoriesCoverView != null) _coverStoriesCoverView.Refresh();
                if (_coverStoriesSectionView != null) _coverStoriesSectionView.Refresh(false);
            }
            else if (current.Type == HomePagePivot.PageType.Notifications && _notificationView != null)
            {
                _notificationView.Refresh();
            }
        }

        private void AppBarBackToTop_Click(object sender, RoutedEventArgs e)
        {
            var current = this.HomePivot.SelectedItem as HomePagePivot;
            if (current == null)
            {
                return;
            }
            // Scrolls the cover stories feed only, not its cover.
            if (current.Type == HomePagePivot.PageType.CoverStories && _coverStoriesSectionView != null)
            {
                _coverStoriesSectionView.ScrollToTop();
            }
            else if (current.Type == HomePagePivot.PageType.Notifications && _notificationView != null)
            {
                _notificationView.ScrollToTop();
            }
        }

        #endregion

        #region Back navigation

        /// <summary>
        /// Whether the cover stories tab is shown with its cover opened away from the feed.
        /// </summary>
        private bool IsCoverStoriesCoverOpen
        {
            get
            {
                var current = this.HomePivot.SelectedItem as HomePagePivot;
                // Limited to the cover stories tab, so an open cover on a tab that is not shown
                // does not take the back key.
                return current != null && current.Type == HomePagePivot.PageType.CoverStories
                    && _coverStoriesCoverView != null && _coverStoriesCoverView.IsOpen;
            }
        }

        protected override bool CanGoBack()
        {
            // Checks run in the same order as in GoBack, so whatever makes CanGoBack true is what
            // GoBack then closes: flyouts first, then the cover, then the base page.
            if (PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this))
            {
                return true;
            }
            if (PhoneTOCFlyout.IsInstanceExpandedOnAncestor(this))
            {
                return true;
            }
            if (PhoneSearchFlyout.IsInstanceExpandedOnAncestor(this))
            {
                return true;
            }
            if (PhoneCreateFlyout.IsInstanceExpandedOnAncestor(this))
            {
                return true;
            }
            if (this.IsCoverStoriesCoverOpen)
            {
                return true;
            }
            return base.CanGoBack();
        }

        protected override void GoBack()
        {
            // The flip and TOC flyouts step back within themselves; the search and create flyouts
            // collapse.
            if (PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneFlipFlyout.Instance.GoBack();
            }
            else if (PhoneTOCFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneTOCFlyout.Instance.GoBack();
            }
            else if (PhoneSearchFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneSearchFlyout.Instance.Collapse(450);
            }
            else if (PhoneCreateFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneCreateFlyout.Instance.Collapse(450);
            }
            else if (this.IsCoverStoriesCoverOpen)
            {
                // Back brings the cover over the cover stories feed again, as SectionPage does with its cover
                _coverStoriesCoverView.Close(true);
            }
            else
            {
                base.GoBack();
            }
        }

        #endregion
    }
}
