/*
 * Shows one Section's feed: an optional cover over a ListView of the section's displayable items.
 * The items come from the section's FeedFetcher, whose completed and failed events drive the list
 * and the loading, failure and empty panels. InitWithSection must run first. It sets the section,
 * stores a position to restore, subscribes to events and fetches when the feed is empty or stale.
 * The first update that has items then applies the stored position once. Loaded and Unloaded
 * subscribe and unsubscribe through one flag, so handlers are never attached twice.
 */
using Fenvodex.Controls;
using Fenvodex.Data;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views.Items;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Fenvodex.Views.HomeFeed
{
    /// <summary>
    /// The feed of one section: its cover (the feed's "sectionCover" item) over the list of its items,
    /// which come from the section's FeedFetcher and page in as the list nears its end.
    /// Hosted by SectionPage and by the NotificationView tabs.
    /// </summary>
    public sealed partial class SectionView : FenvodexImageParent
    {
        /// <summary>
        /// Pages in more items once a realized item is within this many of the list's end.
        /// </summary>
        private const int kLoadMoreThreshold = 5;
        /// <summary>
        /// Item type that marks the feed's cover item; it is shown in SectionCover and kept out of
        /// the list.
        /// </summary>
        private const string kSectionCoverItemType = "sectionCover";

        public static readonly DependencyProperty ShowHeaderProperty =
            DependencyProperty.Register("ShowHeader", typeof(bool), typeof(SectionView), new PropertyMetadata(false, OnShowHeaderChanged));

        public event EventHandler<ItemActionEventArgs> ItemFlipped;
        public event EventHandler<EventArgs> FollowButtonChecked;
        public event EventHandler<EventArgs> FollowButtonUnchecked;

        /// <summary>
        /// Events are attached to this section's fetcher, so it must not change while
        /// _eventsRegistered is true.
        /// </summary>
        private Section _section;
        /// <summary>
        /// Shown items, kept in sync with _section.Items by SyncItems so a feed that only grows
        /// keeps its scroll place.
        /// </summary>
        private ObservableCollection<Item> _items;
        private ScrollViewer _scrollViewer;
        /// <summary>
        /// Guards against double subscription when both InitWithSection and Loaded register.
        /// </summary>
        private bool _eventsRegistered;
        /// <summary>
        /// Set by InitWithSection and cleared by the first UpdateItems that has items. The _pending
        /// fields hold what that update restores.
        /// </summary>
        private bool _isPendingRestore;
        private string _pendingItemId;
        private double _pendingScrollOffset;
        private bool _pendingCoverOpen;

        public SectionView()
        {
            _items = new ObservableCollection<Item>();
            this.InitializeComponent();
            this.ItemsListView.ItemsSource = _items;
            this.Loaded += SectionView_Loaded;
            this.Unloaded += SectionView_Unloaded;
        }

        #region Properties

        /// <summary>
        /// Whether the section's title and follow button show above the items.
        /// </summary>
        public bool ShowHeader
        {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }

        /// <summary>
        /// The item whose share button was tapped last (the page shares it).
        /// </summary>
        public Item LastSharedItem { get; private set; }

        /// <summary>
        /// Whether the section has a cover and it is opened, i.e. moved away from the items.
        /// </summary>
        public bool CurrentCoverIsOpen
        {
            get
            {
                return SectionCover.Item != null && SectionCover.IsOpen;
            }
        }

        /// <summary>
        /// Id of the first item in view, to scroll back to when the page state is restored.
        /// </summary>
        public string CurrentItemIdToRestore
        {
            get
            {
                ItemsStackPanel panel = ItemsListView.ItemsPanelRoot as ItemsStackPanel;
                // FirstVisibleIndex is -1 when nothing is realized, and the panel is null unless
                // the list uses an ItemsStackPanel. Both cases give null.
                if (panel != null && panel.FirstVisibleIndex >= 0 && panel.FirstVisibleIndex < _items.Count)
                {
                    return _items[panel.FirstVisibleIndex].id;
                }
                return null;
            }
        }

        public double CurrentScrollOffset
        {
            get
            {
                ScrollViewer scrollViewer = GetScrollViewer();
                // Gives 0 when the ScrollViewer is not found yet, e.g. before the template is
                // applied.
                return scrollViewer != null ? scrollViewer.VerticalOffset : 0;
            }
        }

        #endregion

        #region Lifecycle

        /// <summary>
        /// Shows the given section, restoring the first item in view (or the scroll offset) and the cover state.
        /// </summary>
        public void InitWithSection(Section section, string itemIdToRestore, double scrollOffset, bool coverOpen)
        {
            // Must run while _section is still the old section, so its fetcher's handlers are the
            // ones removed.
            UnregisterInstanceEvents();
            _section = section;
            _items.Clear();
            SectionCover.Refresh();
            // The view is cleared before the null check, so a null section leaves it empty, with
            // no events attached.
            SectionCover.Visibility = Visibility.Collapsed;

            if (_section == null)
            {
                return;
            }

            _pendingItemId = itemIdToRestore;
            _pendingScrollOffset = scrollOffset;
            // NeedsCloseCover overrides a saved open cover and is used up here. Example: coverOpen
            // true with NeedsCloseCover true shows the cover closed, and the flag becomes false.
            _pendingCoverOpen = coverOpen && !_section.NeedsCloseCover;
            _section.NeedsCloseCover = false;
            _isPendingRestore = true;

            RegisterInstanceEvents();
            // The button shows as followed when the user subscribes to the section or follows its
            // owner.
            ChangeFollowState(User.Current.IsSubscribed(_section.remoteid) || User.Current.IsFollowing(_section.service, _section.userid));
            UpdateItems();

            // Fetches when the fetcher asks for it or nothing is cached. Otherwise the cached
            // items are shown and the loading panel is hidden.
            if (_section.FeedFetcher.NeedsRefresh || _section.Items.Count == 0)
            {
                FetchNewItems();
            }
            else
            {
                SetLoadingUIState(false);
            }
        }

        private void SectionView_Loaded(object sender, RoutedEventArgs e)
        {
            // Registers again after an Unloaded. UpdateItems picks up items fetched while the view
            // was detached.
            if (_section != null)
            {
                RegisterInstanceEvents();
                UpdateItems();
            }
        }

        private void SectionView_Unloaded(object sender, RoutedEventArgs e)
        {
            UnregisterInstanceEvents();
        }

        private void RegisterInstanceEvents()
        {
            if (!_eventsRegistered && _section != null)
            {
                _eventsRegistered = true;
                _section.FeedFetcher.SectionFeedFetchCompleted += FeedFetcher_SectionFeedFetchCompleted;
                _section.FeedFetcher.SectionFeedFetchFailed += FeedFetcher_SectionFeedFetchFailed;
                InappropriateContentReporter.Instance.ContentReported += InappropriateContentReporter_ContentReported;
            }
        }

        private void UnregisterInstanceEvents()
        {
            if (_eventsRegistered)
            {
                _eventsRegistered = false;
                _section.FeedFetcher.SectionFeedFetchCompleted -= FeedFetcher_SectionFeedFetchCompleted;
                _section.FeedFetcher.SectionFeedFetchFailed -= FeedFetcher_SectionFeedFetchFailed;
                InappropriateContentReporter.Instance.ContentReported -= InappropriateContentReporter_ContentReported;
            }
        }

        #endregion

        #region Feed

        /// <summary>
        /// Fetches the section's newest items again.
        /// </summary>
        /// <param name="closeCover">Whether to show the cover again (it may have changed).</param>
        public void Refresh(bool closeCover = false)
        {
            if (_section == null)
            {
                return;
            }

            if (closeCover)
            {
                CloseCover();
            }
            FetchNewItems();
        }

        /// <summary>
        /// async void: results come back only through the fetcher's events. The loading panel shows
        /// only on an empty list, so a refresh keeps the current items visible.
        /// </summary>
        private async void FetchNewItems()
        {
            if (_items.Count == 0)
            {
                SetLoadingUIState(true);
            }
            await _section.FeedFetcher.FetchNewItems();
        }

        private void FeedFetcher_SectionFeedFetchCompleted(object sender, FeedFetchEventArgs e)
        {
            // Takes stashed new items into the section before the list is synced. Completed
            // fetches of further pages go straight to UpdateItems.
            if (e.IsNewItemFetch && e.StashedNewItems.Count > 0)
            {
                _section.FeedFetcher.UseNewItems();
            }
            UpdateItems();
            SetLoadingUIState(false);
        }

        private void FeedFetcher_SectionFeedFetchFailed(object sender, FeedFetchEventArgs e)
        {
            // The failure panel shows only when nothing is shown, so a failed refresh or page
            // keeps the existing list.
            SetLoadingUIState(false, fetchFailed: _items.Count == 0);
        }

        private void InappropriateContentReporter_ContentReported(object sender, InappropriateContentReportedEventArgs e)
        {
            if (e.Item != null)
            {
                // Matched by id rather than by reference, and removed only from the shown list.
                Item reportedItem = _items.FirstOrDefault(item => string.Equals(item.id, e.Item.id));
                if (reportedItem != null)
                {
                    _items.Remove(reportedItem);
                }
            }
        }

        private void UpdateItems()
        {
            if (_section == null)
            {
                return;
            }

            // Cover first, so the cover item is placed before the list filters it out.
            UpdateCover();
            SyncItems(_items, _section.Items.Where(IsDisplayableItem).ToList());
            TitleTextBlock.Text = _section.DisplayName ?? string.Empty;

            // Restores once, at the first update with items. A cached feed restores at once; an
            // empty one waits for the fetch.
            if (_isPendingRestore && _items.Count > 0)
            {
                _isPendingRestore = false;
                RestorePosition();
            }
        }

        // Items of the feed that show in the list: the rest describe the feed (metadata, sidebar,
        // end of stream) or is its cover.
        private static bool IsDisplayableItem(Item item)
        {
            // EOS is compared with true, so a null EOS counts as false.
            if (item == null || item.EOS == true)
            {
                return false;
            }
            return !string.Equals(item.type, "metadata")
                && !string.Equals(item.type, "userMetadata")
                && !string.Equals(item.type, "sidebar")
                && !string.Equals(item.type, kSectionCoverItemType);
        }

        // Makes the shown items equal to the given ones: items paged in are appended so the
        // list keeps its place; any other change shows the list anew.
        private static void SyncItems(IList<Item> shownItems, IList<Item> items)
        {
            // The shown list can be a prefix only if it is no longer than the new one. Items are
            // compared by reference. Example: shown [a,b], new [a,b,c,d] keeps a and b and appends
            // c and d. Shown [a,b], new [a,x,c] clears and adds all three.
            bool isPrefix = shownItems.Count <= items.Count;
            for (int i = 0; isPrefix && i < shownItems.Count; i++)
            {
                isPrefix = object.ReferenceEquals(shownItems[i], items[i]);
            }

            if (!isPrefix)
            {
                shownItems.Clear();
            }
            for (int i = shownItems.Count; i < items.Count; i++)
            {
                shownItems.Add(items[i]);
            }
        }

        // Whether the item realized at itemIndex is near enough the end of the list to page in more.
        private static bool IsNearEnd(int itemIndex, int itemCount)
        {
            // Example: 20 items means index 15 or later loads more. With 3 items the bound is -2,
            // so every index qualifies.
            return itemIndex >= itemCount - kLoadMoreThreshold;
        }

        private void RestorePosition()
        {
            // The cover opens without animation, and only if the section has one.
            if (_pendingCoverOpen && SectionCover.Item != null)
            {
                OpenCover(false);
            }

            // The item id wins over the offset. The offset is used only when the id is missing or
            // no longer in the list.
            Item item = string.IsNullOrEmpty(_pendingItemId) ? null : _items.FirstOrDefault(i => string.Equals(i.id, _pendingItemId));
            if (item != null)
            {
                ItemsListView.ScrollIntoView(item, ScrollIntoViewAlignment.Leading);
            }
            else if (_pendingScrollOffset > 0)
            {
                ScrollViewer scrollViewer = GetScrollViewer();
                if (scrollViewer != null)
                {
                    // The final true turns off the animation for the jump.
                    scrollViewer.ChangeView(null, _pendingScrollOffset, null, true);
                }
            }
        }

        private void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
        {
            LoadingPanel.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            LoadingProgressRing.IsActive = isLoading;
            // Three cases: loading shows the spinner; not loading and failed shows the failure
            // panel; not loading, not failed and empty shows the fetcher's NoItemsText. In every
            // other case the text is null.
            FetchFailedPanel.Visibility = (!isLoading && fetchFailed) ? Visibility.Visible : Visibility.Collapsed;

            string noItemsText = (!isLoading && !fetchFailed && _items.Count == 0 && _section != null) ? _section.FeedFetcher.NoItemsText : null;
            NoItemsTextBlock.SetTextAndVisibility(noItemsText);
        }

        public void ScrollToTop()
        {
            ScrollViewer scrollViewer = GetScrollViewer();
            if (scrollViewer != null)
            {
                scrollViewer.ChangeView(null, 0, null);
            }
        }

        private ScrollViewer GetScrollViewer()
        {
            // The first ScrollViewer found is cached. While none is found, each call searches
            // again.
            if (_scrollViewer == null)
            {
                _scrollViewer = XamlUtils.FindVisualChild<ScrollViewer>(ItemsListView);
            }
            return _scrollViewer;
        }

        #endregion

        #region Cover

        private void UpdateCover()
        {
            // The cover is the first item of type "sectionCover" in the section, so its place in
            // the feed does not matter.
            Item coverItem = _section.Items.FirstOrDefault(item => string.Equals(item.type, kSectionCoverItemType));
            if (coverItem == null)
            {
                // Refresh runs only when a cover was shown and the feed no longer has one.
                if (SectionCover.Item != null)
                {
                    SectionCover.Refresh();
                }
                SectionCover.Visibility = Visibility.Collapsed;
                return;
            }

            // InitWithItem runs only for a new cover item, so an opened cover stays as it is
            // across updates.
            if (SectionCover.Item != coverItem)
            {
                SectionCover.InitWithItem(coverItem);
            }
            SectionCover.Visibility = Visibility.Visible;
        }

        private void OpenCover(bool animated)
        {
            SectionCover.Open(animated, null);
        }

        /// <summary>
        /// Brings the cover back over the items.
        /// </summary>
        public void CloseCover()
        {
            if (SectionCover.Item != null)
            {
                SectionCover.Close(true);
            }
        }

        public void UpdateCoverImage(StorageFile file)
        {
            SectionCover.UpdateCoverImage(file);
        }

        public void ResetCoverImage()
        {
            SectionCover.ResetCoverImage();
        }

        private void SectionCover_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // A tap only opens the cover. CloseCover, or the back handling of the hosting page,
            // closes it.
            if (!SectionCover.IsOpen)
            {
                OpenCover(true);
            }
        }

        #endregion

        #region Header and follow

        private static void OnShowHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SectionView sectionView = (SectionView)d;
            sectionView.HeaderGrid.Visibility = sectionView.ShowHeader ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the follow state without raising the follow events.
        /// </summary>
        public void ChangeFollowState(bool subscribe)
        {
            // Setting IsChecked from code does not raise Click, so FollowButton_Click and the
            // follow events do not run.
            FollowButton.IsChecked = subscribe;
            FollowButton.Content = ClientStrings.Instance.Get(subscribe ? "add_section_to_toc_added_label" : "add_section_to_toc_button_label").ToLower();
        }

        private void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; null counts as not followed. The label is updated before the
            // host is told.
            bool subscribe = FollowButton.IsChecked == true;
            ChangeFollowState(subscribe);

            EventHandler<EventArgs> handler = subscribe ? FollowButtonChecked : FollowButtonUnchecked;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Items

        private async void ItemsListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            await ItemHelper.LaunchItemDetail(e.ClickedItem as Item);
        }

        private async void ItemsListView_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
        {
            // Containers in the recycle queue are ignored. Paging also needs a section and the
            // fetcher's ShouldLoadMore.
            if (!args.InRecycleQueue && _section != null && IsNearEnd(args.ItemIndex, _items.Count) && _section.FeedFetcher.ShouldLoadMore)
            {
                await _section.FeedFetcher.FetchNextItems();
            }
        }

        private void ActionButtons_ItemCommented(object sender, ItemActionEventArgs e)
        {
            ItemHelper.CommentsButtonClick(e.Item);
        }

        private void ActionButtons_ItemFlipped(object sender, ItemActionEventArgs e)
        {
            // Passed on to the host, e.g. HomePage flips the item on its AbsoluteCanvas.
            if (ItemFlipped != null)
            {
                ItemFlipped(this, e);
            }
        }

        private void ActionButtons_ItemShared(object sender, ItemActionEventArgs e)
        {
            // Recorded before sharing starts, so the page's GetShareContent finds this item.
            LastSharedItem = e.Item;
            ItemHelper.ShareButtonClick(e.Item);
        }

        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes without closing the cover.
            Refresh();
        }

        #endregion
    }
}
