/*
 * Shows a two-page notification area: a notification list and a shared-with-you page, with a tab
 * bar and a flip view kept on the same page. Tapping the tab bar moves the flip view. While the
 * user drags the flip view, its scroll offset sets the tab index instead, and a shared
 * manipulation flag tells the two paths apart. Each page's section view is captured when it loads
 * and fed its section once. Images load only for the selected page. A template selector picks each
 * page's view by its type.
 */
namespace Fenvodex.Views.HomeFeed
{
    using Fenvodex.Models;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Fenvodex.Utils;
    using Windows.Foundation;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Interop;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;
    using Windows.UI.Core;

    public sealed partial class NotificationView : UserControl
    {
        /// <summary>
        /// Raised on every tab bar selection change with the new index and the page at that index.
        /// </summary>
        public event EventHandler<TabBarSelectionChangedEventArgs> TabBarSelectionChanged;

        #region Properties

        public HomePagePivot ParentPivot
        {
            // The DataContext is checked first. Otherwise the Parent chain is walked and the first
            // HomePagePivot found in a Tag is used; null means none was found.
            get
            {
                if (this.DataContext is HomePagePivot)
                    return this.DataContext as HomePagePivot;

                // Walk up the visual ancestry to find the tag...
                FrameworkElement element = this;
                // The walk ends at the first Page, whose own Tag is never read, or when a parent
                // is not a FrameworkElement.
                while (element != null && !(element is Page))
                {
                    HomePagePivot pivot = element.Tag as HomePagePivot;
                    if (pivot != null)
                        return pivot;
                    element = element.Parent as FrameworkElement;
                }
                return null;
            }
        }

        /// <summary>
        /// Sections displayed in a pivot.
        /// </summary>
        public ObservableCollection<NotificationViewPage> Pages { get; private set; }

        #endregion

        #region Construction and Lifecycle

        /// <summary>
        /// The flip view's internal scroller, captured on Loaded and released on Unloaded.
        /// </summary>
        private ScrollViewer _listScrollViewer; 

        public NotificationView()
        {
            this.Pages = new ObservableCollection<NotificationViewPage>();
            this.InitializeComponent();
            // Loaded and Unloaded can fire more than once, so both handlers undo or guard their
            // own work: UpdatePivots fills only an empty list, and Unloaded detaches what Loaded
            // attached.
            this.Loaded += NotificationView_Loaded;
            this.Unloaded += NotificationView_Unloaded;
        }

        private void NotificationView_Loaded(object sender, RoutedEventArgs e)
        {
            this.UpdatePivots();

            // The scroller is looked up in Loaded, once the flip view's template is in the tree;
            // if none is found, tab tracking from scrolling is simply off.
            _listScrollViewer = XamlUtils.FindVisualChild<ScrollViewer>(this.PageFlipView);
            if (_listScrollViewer != null)
            {
                _listScrollViewer.ViewChanged += ListScrollViewer_ViewChanged;
                _listScrollViewer.PointerEntered += ListScrollViewer_PointerEntered;
            }
        }

        private void NotificationView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_listScrollViewer != null)
            {
                // Detaching here keeps a later Loaded from subscribing the same handlers twice.
                _listScrollViewer.CancelDirectManipulations();
                _listScrollViewer.ViewChanged -= ListScrollViewer_ViewChanged;
                _listScrollViewer.PointerEntered -= ListScrollViewer_PointerEntered;
            }
        }

        /// <summary>
        /// A pointer over the scroller marks the next view changes as user-driven, so they steer
        /// the tab bar.
        /// </summary>
        private void ListScrollViewer_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            _isInManipulation = true;
        }

        private void ListScrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // The nearest page is the offset divided by the viewport width, rounded and clamped to
            // the page range. Example: offset 620, width 400 gives 1.55, which rounds to 2 and
            // clamps to 1 with two pages. Math.Round rounds halves to even, so 0.5 gives 0.
            if (_isInManipulation || !e.IsIntermediate)
            {
                var extent = _listScrollViewer.HorizontalOffset;
                var width = _listScrollViewer.ViewportWidth;
                var index = Math.Round(extent / width);
                this.TabBar.SelectedIndex = Math.Max(Math.Min(this.Pages.Count - 1, (int)index), 0);
            }

            // A final, non-intermediate change ends the manipulation, so later tab taps move the
            // flip view again.
            if (!e.IsIntermediate)
            {
                _isInManipulation = false;
            }
        }

        /// <summary>
        /// Pages are created only when the list is empty. The first selection comes from the parent
        /// pivot's SecondaryPivotSelectedIndex, or 0 without a parent.
        /// </summary>
        private void UpdatePivots()
        {
            if ((this.Pages.Count == 0))
            {
                this.Pages.Add(new NotificationViewPage() { Type =  NotificationViewPage.PageType.NotificationList });
                this.Pages.Add(new NotificationViewPage() { Type = NotificationViewPage.PageType.SharedWithYou });

                if (this.ParentPivot != null)
                    this.TabBar.SelectedIndex = this.ParentPivot.SecondaryPivotSelectedIndex;
                else
                    this.TabBar.SelectedIndex = 0;
            }
        }

        #endregion

        #region PageFlipper

        /// <summary>
        /// True while the flip view is being driven by the pointer. It is cleared when the pointer
        /// enters the tab bar or scrolling settles.
        /// </summary>
        private bool _isInManipulation = false; 
        
        private void TabBar_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // Tab bar input should drive the flip view, not follow it.
            _isInManipulation = false;
        }

        private void TabBar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.TabBarSelectionChanged != null)
                this.TabBarSelectionChanged(this, new TabBarSelectionChangedEventArgs(this.TabBar.SelectedIndex, this.Pages[this.TabBar.SelectedIndex]));

            // When the selection came from dragging, the flip view is already showing that page
            // and is left alone.
            if (_isInManipulation == false)
            {
                this.PageFlipView.SelectedIndex = this.TabBar.SelectedIndex;
            }

            ShowImagesOnlyForCurrentPage();
        }

        /// <summary>
        /// Each section view is told to show images only if its page is selected. hideAll turns
        /// both off. Example: index 1 (SharedWithYou) gives false for notifications and true for
        /// shared. An out-of-range index changes nothing.
        /// </summary>
        public void ShowImagesOnlyForCurrentPage(bool hideAll = false)
        {
            if (this.TabBar.SelectedIndex >= 0 && this.TabBar.SelectedIndex < this.Pages.Count)
            {
                var currentPage = this.Pages[this.TabBar.SelectedIndex];

                if (_notificationSectionView != null)
                {
                    _notificationSectionView.SetShouldShowImages((!hideAll && currentPage.Type == NotificationViewPage.PageType.NotificationList), shouldUnloadImages: true);
                }
                if (_shareWithYouSectionView != null)
                {
                    _shareWithYouSectionView.SetShouldShowImages((!hideAll && currentPage.Type == NotificationViewPage.PageType.SharedWithYou), shouldUnloadImages: true);
                }
            }
        }

        #region Notifications view support

        /// <summary>
        /// Each field is set only between its view's Loaded and Unloaded and is null otherwise;
        /// callers check for null.
        /// </summary>
        private SectionView _notificationSectionView;
        private SectionView _shareWithYouSectionView; 
        /// <summary>
        /// These flags outlive Unloaded, so InitWithSection runs at most once per flag for the life
        /// of this control.
        /// </summary>
        private bool _isInitializedNotificationSectionView = false;
        private bool _isInitializedShareWithYouSectionView = false; 

        private void NotificationSectionView_Loaded(object sender, RoutedEventArgs e)
        {
            _notificationSectionView = sender as SectionView;
            // Image visibility is applied before the first InitWithSection call.
            this.ShowImagesOnlyForCurrentPage();

            if (_isInitializedNotificationSectionView == false)
            {
                _notificationSectionView.InitWithSection(Section.Get("auth/fenvodex/curator/notifications"), null, 0, false);
                _isInitializedNotificationSectionView = true;
            }
        }

        private void NotificationSectionView_Unloaded(object sender, RoutedEventArgs e)
        {
            _notificationSectionView = null;
        }

        private void ShareWithYouSectionView_Loaded(object sender, RoutedEventArgs e)
        {
            // Mirrors NotificationSectionView_Loaded for the shared-with-you page.
            _shareWithYouSectionView = sender as SectionView;
            this.ShowImagesOnlyForCurrentPage();

            if (_isInitializedShareWithYouSectionView == false)
            {
                _shareWithYouSectionView.InitWithSection(Section.Get("auth/fenvodex/curator/magazine/sharedwithyou"), null, 0, false);
                _isInitializedShareWithYouSectionView = true;
            }
        }

        private void ShareWithYouSectionView_Unloaded(object sender, RoutedEventArgs e)
        {
            _shareWithYouSectionView = null;
        }

        public void ScrollToTop()
        {
            // Acts only on the selected page's section view, and does nothing if that view is not
            // loaded.
            var currentPage = this.Pages[this.TabBar.SelectedIndex];
            if ((currentPage.Type == NotificationViewPage.PageType.NotificationList) && (this._notificationSectionView != null))
            {
                this._notificationSectionView.ScrollToTop();
            }
            else if ((currentPage.Type == NotificationViewPage.PageType.SharedWithYou) && (this._shareWithYouSectionView != null))
            {
                this._shareWithYouSectionView.ScrollToTop();
            }
        }

        public void Refresh(bool closeCover = false)
        {
            // Refreshes only the selected page's section view, if it is loaded.
            var currentPage = this.Pages[this.TabBar.SelectedIndex];
            if ((currentPage.Type == NotificationViewPage.PageType.NotificationList) && (this._notificationSectionView != null))
            {
                this._notificationSectionView.Refresh();
            }
            else if ((currentPage.Type == NotificationViewPage.PageType.SharedWithYou) && (this._shareWithYouSectionView != null))
            {
                this._shareWithYouSectionView.Refresh();
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Notification Sections
    /// </summary>
    public class NotificationViewPage : BaseModel
    {
        /// <summary>
        /// Pages are added in this order, so index 0 is the notification list and index 1 is
        /// shared-with-you.
        /// </summary>
        public enum PageType
        {
            NotificationList,
            SharedWithYou
        }

        private PageType _type;
        public PageType Type
        {
            get { return _type; }
            set
            {
                // Setting the same value does nothing. A real change raises notification for
                // Title, which is derived from the type.
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        public string Title
        {
            // Looks up a localized string by key for each known type; any other value gives null.
            get
            {
                switch (_type)
                {
                    case NotificationViewPage.PageType.NotificationList:
                        return Strings.ClientStrings.Instance.Get("notifications");
                    case NotificationViewPage.PageType.SharedWithYou:
                        return Strings.ClientStrings.Instance.Get("shared_with_you");
                    default:
                        return null;
                }
            }
        }
    }

    /// <summary>
    /// Template Selector for <see cref="NotificationViewPage"/>.  Uses the Type property to decide
    /// which view to load for each item in the pivot.
    /// </summary>
    public class NotificationViewPageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate NotificationListViewTemplate { get; set; }
        public DataTemplate ShareWithYouViewTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            // Non-page items and unmatched types both fall back to BlankTemplate.
            NotificationViewPage page = data as NotificationViewPage;
            if (page == null)
                return BlankTemplate;

            if (page.Type == NotificationViewPage.PageType.NotificationList)
                return NotificationListViewTemplate;
            else if (page.Type == NotificationViewPage.PageType.SharedWithYou)
                return ShareWithYouViewTemplate;

            return BlankTemplate;
        }
    }
}
