/*
 * Keeps a tab bar and a horizontally paged flip view in step over one shared list of following
 * pages, and reports tab changes to listeners. On load it builds the page list once, picks the
 * starting tab from the parent pivot, and hooks the ScrollViewer inside PageFlipView. From then
 * on, scroll offsets drive the tab index, and tab changes drive the flip view unless a swipe is
 * under way. The _isInManipulation flag decides which way that sync runs. Each child list view
 * records itself when it loads, so that only the list for the selected page shows images.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class FollowingView : UserControl, IComponentConnector
    {
        public event EventHandler<TabBarSelectionChangedEventArgs> TabBarSelectionChanged;
        public ObservableCollection<FollowingViewPage> Pages { get; private set; }

        /// <summary>
        /// Checks DataContext first. It then walks up the Parent chain from this control, checking
        /// each element's Tag, and stops before any Page. It returns null if no HomePagePivot is
        /// found.
        /// </summary>
        public HomePagePivot ParentPivot
        {
            get
            {
                if (DataContext is HomePagePivot)
                    return DataContext as HomePagePivot;

                FrameworkElement element = this;
                while (element != null && !(element is Page))
                {
                    if (element.Tag is HomePagePivot)
                        return (element.Tag as HomePagePivot);
                    element = element.Parent as FrameworkElement;
                }
                return null;
            }
        }

        /// <summary>
        /// Null if PageFlipView contains no ScrollViewer; in that case scrolling never moves the
        /// tab selection.
        /// </summary>
        private ScrollViewer _listScrollViewer;
        /// <summary>
        /// True while a pointer over the pages is driving selection. It is set when the pointer
        /// enters the scroller and cleared when a scroll settles or the pointer enters the tab bar.
        /// While true, tab changes are not pushed back into PageFlipView.
        /// </summary>
        private bool _isInManipulation;

        /// <summary>
        /// Each of these four is set by its view's Loaded handler and cleared on Unloaded, so only
        /// views currently in the tree receive image updates.
        /// </summary>
        AllTOCView _allTOCView;
        PeopleTOCView _peopleTOCView;
        TopicTOCView _topicTOCView;
        AccountTOCView _accountTOCView;

        public FollowingView()
        {
            Pages = new ObservableCollection<FollowingViewPage>();
            this.InitializeComponent();
            this.Loaded += FollowingView_Loaded;
            this.Unloaded += FollowingView_Unloaded;
        }

        private void FollowingView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdatePivots();

            // UpdatePivots has already run by this point, so the scroll handlers below always see
            // a filled Pages list.
            _listScrollViewer = Fenvodex.Utils.XamlUtils.FindVisualChild<ScrollViewer>(PageFlipView);
            if (_listScrollViewer != null)
            {
                _listScrollViewer.ViewChanged += ListScrollViewer_ViewChanged;
                _listScrollViewer.PointerEntered += ListScrollViewer_PointerEntered;
            }
        }

        private void FollowingView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_listScrollViewer != null)
            {
                // Stops any pan still in progress before the handlers are detached.
                _listScrollViewer.CancelDirectManipulations();
                _listScrollViewer.ViewChanged -= ListScrollViewer_ViewChanged;
                _listScrollViewer.PointerEntered -= ListScrollViewer_PointerEntered;
            }
        }

        void ListScrollViewer_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            _isInManipulation = true;
        }

        void ListScrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // During a swipe, every intermediate frame updates the tab. Otherwise only the final,
            // settled view does.
            if (_isInManipulation || !e.IsIntermediate)
            {
                // The page number is the offset measured in viewport widths. For example, an
                // offset of 700 with a width of 480 gives 1.46, which rounds to page 1.
                double page = System.Math.Round(_listScrollViewer.HorizontalOffset / _listScrollViewer.ViewportWidth);
                // Clamped to the range 0 to Pages.Count - 1. With no pages, Max(-1, 0) gives 0.
                TabBar.SelectedIndex = System.Math.Max(System.Math.Min(Pages.Count - 1, (int)page), 0);
            }
            if (!e.IsIntermediate)
            {
                // Cleared only once the scroll settles, so a swipe keeps updating the tab for its
                // whole length.
                _isInManipulation = false;
            }
        }

        private void UpdatePivots()
        {
            // Runs only while Pages is empty, so loading the control again neither duplicates
            // pages nor resets the selected tab.
            if (Pages.Count == 0)
            {
                Pages.Add(new FollowingViewPage { Type = FollowingViewPage.PageType.All });
                Pages.Add(new FollowingViewPage { Type = FollowingViewPage.PageType.People });
                // Topics is added only when the EnableTopic setting is on. This gives three pages
                // without it and four with it, so the index of Accounts depends on the setting.
                if (Fenvodex.Strings.LocalSettings.Instance.GetBool(Fenvodex.Strings.LocalSettingsKey.EnableTopic))
                {
                    Pages.Add(new FollowingViewPage { Type = FollowingViewPage.PageType.Topics });
                }
                Pages.Add(new FollowingViewPage { Type = FollowingViewPage.PageType.Accounts });

                if (ParentPivot != null)
                {
                    // Restores the secondary index stored on the parent pivot.
                    TabBar.SelectedIndex = ParentPivot.SecondaryPivotSelectedIndex;
                }
                else
                {
                    TabBar.SelectedIndex = 0;
                }
            }
        }

        private void TabBar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (TabBarSelectionChanged != null)
                TabBarSelectionChanged(this, new TabBarSelectionChangedEventArgs(TabBar.SelectedIndex, Pages[TabBar.SelectedIndex]));

            // When a swipe caused the change, the flip view is already on that page, so it is left
            // alone.
            if (!_isInManipulation)
            {
                PageFlipView.SelectedIndex = TabBar.SelectedIndex;
            }

            ShowImagesOnlyForCurrentPage();
        }

        /// <summary>
        /// A pointer over the tab bar hands control back to tab-driven selection.
        /// </summary>
        private void TabBar_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            _isInManipulation = false;
        }

        /// <summary>
        /// Turns images on only for the loaded list whose type matches the selected page, and off
        /// for the rest. Passing hideAll as true turns all of them off. Nothing happens if the
        /// selected index is out of range.
        /// </summary>
        public void ShowImagesOnlyForCurrentPage(bool hideAll = false)
        {
            if (TabBar.SelectedIndex >= 0 && TabBar.SelectedIndex < Pages.Count)
            {
                var page = Pages[TabBar.SelectedIndex];
                if (_allTOCView != null)
                {
                    _allTOCView.SetShouldShowImages(!hideAll && page.Type == FollowingViewPage.PageType.All, true);
                }
                if (_peopleTOCView != null)
                {
                    _peopleTOCView.SetShouldShowImages(!hideAll && page.Type == FollowingViewPage.PageType.People, true);
                }
                if (_topicTOCView != null)
                {
                    _topicTOCView.SetShouldShowImages(!hideAll && page.Type == FollowingViewPage.PageType.Topics, true);
                }
                if (_accountTOCView != null)
                {
                    _accountTOCView.SetShouldShowImages(!hideAll && page.Type == FollowingViewPage.PageType.Accounts, true);
                }
            }
        }

        private void AllTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            // Every list's Loaded handler stores its view and then reapplies the image rule, so a
            // list that loads late still gets the right state.
            _allTOCView = sender as AllTOCView;
            ShowImagesOnlyForCurrentPage();
        }

        private void AllTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            _allTOCView = null;
        }

        private void PeopleTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            _peopleTOCView = sender as PeopleTOCView;
            ShowImagesOnlyForCurrentPage();
        }

        private void PeopleTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            _peopleTOCView = null;
        }

        private void TopicTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            _topicTOCView = sender as TopicTOCView;
            ShowImagesOnlyForCurrentPage();
        }

        private void TopicTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            _topicTOCView = null;
        }

        private void AccountTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            _accountTOCView = sender as AccountTOCView;
            ShowImagesOnlyForCurrentPage();
        }

        private void AccountTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            _accountTOCView = null;
        }
    }
}
