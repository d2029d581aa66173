/*
 * Shows a user's profile for the section whose id arrives as the navigation parameter: avatar,
 * name, description, follow state, a row of metrics and a horizontal carousel of at most five
 * magazines. OnNavigatedToInternal sets _section, and Loaded relies on it; when it is null nothing
 * is subscribed or loaded. LoadProfile either renders cached section items at once or starts a
 * fetch, and the fetcher's completed or failed event later drives UpdateProfile or the error
 * panel. UpdateProfile fills the header, awaits the metrics, then builds carousel tiles whose
 * geometry the scroll handler reuses to find the centered tile. Unloaded detaches the handlers
 * that Loaded attached.
 */
using Fenvodex.Controls;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views
{
    public sealed partial class ProfilePage : FenvodexImageParentPage
    {
        /// <summary>
        /// Cap on carousel tiles; when the magazines group holds more, the last visible tile is
        /// turned into a "view more" tile.
        /// </summary>
        const int kMaxDisplayMagazinesCount = 5;

        private Section _section;
        /// <summary>
        /// Taken from the raw value of the "follower" metric and handed to FollowersPage; stays 0
        /// when that metric is absent or shows "0".
        /// </summary>
        private int _totalFollowers;
        /// <summary>
        /// Copied from ProfileCommentary.authorFollowerCount only when that count has a value.
        /// </summary>
        private int _profileFollowers;
        /// <summary>
        /// Carousel geometry saved by UpdateUserMagazines so ListScrollViewer_ViewChanged can turn
        /// a scroll offset into a tile index.
        /// </summary>
        private double _firstMagazineHorizontalMarginLeft;
        private double _magazineTileWidth;
        /// <summary>
        /// ScrollViewer inside the carousel's template, kept so its handler can be removed on
        /// unload.
        /// </summary>
        private ScrollViewer _listScrollViewer;

        /// <summary>
        /// Carousel source; UpdateUserMagazines edits its tiles in place instead of replacing the
        /// collection.
        /// </summary>
        public ObservableCollection<MagazineCarouselTile> Tiles { get; set; }

        public ProfilePage()
        {
            // Created before InitializeComponent, so the collection already exists when the XAML
            // is loaded.
            this.Tiles = new ObservableCollection<MagazineCarouselTile>();
            this.InitializeComponent();
            this.Loaded += ProfilePage_Loaded;
            this.Unloaded += ProfilePage_Unloaded;
        }

        /// <summary>
        /// Subscribes before calling LoadProfile because LoadProfile may start a fetch whose
        /// completion event is what renders the page.
        /// </summary>
        private void ProfilePage_Loaded(object sender, RoutedEventArgs e)
        {
            if (_section != null)
            {
                _section.FeedFetcher.SectionFeedFetchCompleted += Section_ItemFetchCompleted;
                _section.FeedFetcher.SectionFeedFetchFailed += Section_ItemFetchFailed;
            }
            LoadProfile();

            // Can return null if the template has no ScrollViewer yet; the carousel then scrolls
            // without updating the large image or indicator.
            _listScrollViewer = XamlUtils.FindVisualChild<ScrollViewer>(MagazinesCarouselGridView);
            if (_listScrollViewer != null)
            {
                _listScrollViewer.ViewChanged += ListScrollViewer_ViewChanged;
            }
        }

        /// <summary>
        /// CancelDirectManipulations stops any touch pan still in progress before the handler is
        /// detached.
        /// </summary>
        private void ProfilePage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_section != null)
            {
                _section.FeedFetcher.SectionFeedFetchCompleted -= Section_ItemFetchCompleted;
                _section.FeedFetcher.SectionFeedFetchFailed -= Section_ItemFetchFailed;
            }

            if (_listScrollViewer != null)
            {
                _listScrollViewer.CancelDirectManipulations();
                _listScrollViewer.ViewChanged -= ListScrollViewer_ViewChanged;
            }
        }

        /// <summary>
        /// Maps the viewport center to a tile index. With a first margin of 100, tile width 300 and
        /// viewport 500, offset 0 gives center 250 and floor(150/300) = 0; offset 300 gives center
        /// 550 and floor(450/300) = 1.
        /// </summary>
        private void ListScrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            double centerOffset = _listScrollViewer.HorizontalOffset + _listScrollViewer.ViewportWidth * 0.5;
            int middleIndex = (int)Math.Floor((centerOffset - _firstMagazineHorizontalMarginLeft) / _magazineTileWidth);

            // Compares AbsoluteUri strings so an equal address in another Uri instance does not
            // reload the image; a null on either side always reassigns.
            if (MagazineImage.SourceUri == null || Tiles[middleIndex].DisplayImageUri == null || !string.Equals(MagazineImage.SourceUri.AbsoluteUri, Tiles[middleIndex].DisplayImageUri.AbsoluteUri))
            {
                MagazineImage.SourceUri = Tiles[middleIndex].DisplayImageUri;
            }
            MagazinesCarouselIndicator.SelectedIndex = middleIndex;
        }

        /// <summary>
        /// The parameter is read as a section id string; when it is null, _section keeps its
        /// earlier value.
        /// </summary>
        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            if (e != null && e.Parameter != null)
            {
                _section = Section.Get(e.Parameter as string);
            }
        }

        /// <summary>
        /// Leaves the loading state shown until UpdateProfile or the failure handler runs.
        /// NeedsRefresh clears cached items, which forces the fetch branch; rendering after a fetch
        /// happens in Section_ItemFetchCompleted, not here.
        /// </summary>
        private async void LoadProfile()
        {
            if (_section == null)
                return;

            SetLoadingUIState(true);

            if (_section.FeedFetcher.NeedsRefresh)
            {
                _section.Items.Clear();
            }

            if (_section.Items.Count > 0)
            {
                UpdateProfile();
            }
            else
            {
                await _section.FeedFetcher.FetchNewItems(false);
            }
        }

        /// <summary>
        /// Header fields are set at once, metrics may wait on a network request, and the carousel
        /// is built last; as async void, callers do not wait for any of it.
        /// </summary>
        private async void UpdateProfile()
        {
            SetLoadingUIState(false);

            UpdateUserProfile();
            await UpdateMetrics();
            UpdateUserMagazines();
        }

        private void UpdateUserProfile()
        {
            if (_section != null)
            {
                // Falls back to the default profile image when the section has no author image.
                UserAvatar.SourceUri = _section.authorImage != null ? _section.authorImage.DisplayUri : new Uri(BaseImageTile.DefaultProfileDisplayImage);

                if (string.IsNullOrEmpty(_section.authorDisplayName))
                {
                    UserName.Visibility = Visibility.Collapsed;
                }
                else
                {
                    UserName.Text = _section.authorDisplayName;
                    UserName.Visibility = Visibility.Visible;
                }

                if (string.IsNullOrEmpty(_section.authorDescription))
                {
                    UserDescription.Visibility = Visibility.Collapsed;
                }
                else
                {
                    UserDescription.Text = _section.authorDescription;
                    UserDescription.Visibility = Visibility.Visible;
                }

                // Checked when User.Current already holds a follow for this service and user id.
                FollowButton.IsChecked = User.Current.GetUserFollow(_section.service, _section.userid) != null;
            }
        }

        /// <summary>
        /// ProfileCommentary is cached on the section, so the activity request is made only while
        /// it is still null; only the first returned item is kept. The grid is then rebuilt from
        /// the metrics list, or collapsed when there is no commentary or no metrics.
        /// </summary>
        private async Task UpdateMetrics()
        {
            if (_section.ProfileCommentary == null)
            {
                // Activity id built from the section's user id.
                CommentaryResponse commentaryResponse = await Flap.GetActivity(string.Format("fenvodex-_posts_:m:{0}-0", _section.userid));
                if (Response.IsSuccess(commentaryResponse))
                {
                    if (commentaryResponse.items != null && commentaryResponse.items.Length > 0)
                    {
                        _section.ProfileCommentary = commentaryResponse.items[0];
                    }
                }
            }

            if (_section.ProfileCommentary != null)
            {
                if (_section.ProfileCommentary.authorFollowerCount.HasValue)
                {
                    if (_section.ProfileCommentary.authorFollowerCount.HasValue)
                    {
                        _profileFollowers = _section.ProfileCommentary.authorFollowerCount.Value;
                    }
                }

                IList<ProfileMetric> metrics = _section.ProfileCommentary.profileMetrics;
                if (metrics != null)
                {
                    MetricsGrid.Visibility = Visibility.Visible;
                    // Cleared so every call rebuilds the row from scratch instead of appending to
                    // an earlier one.
                    MetricsGrid.ColumnDefinitions.Clear();
                    MetricsGrid.Children.Clear();

                    foreach (var metric in metrics)
                    {
                        // Only magazine count, articles and follower metrics are shown; any other
                        // type is skipped without a column.
                        if (!(String.Equals(metric.type, "magazineCount") ||
                            String.Equals(metric.type, "articles") ||
                            String.Equals(metric.type, "follower")))
                        {
                            continue;
                        }

                        // add divider exclude the very first element
                        if (MetricsGrid.Children.Count > 0)
                        {
                            // Divider columns are 1 pixel wide between star columns. Three metrics
                            // give columns star, 1, star, 1, star with children at indices 0 to 4;
                            // Children.Count works as the column index because each child gets
                            // exactly the column added just before it.
                            MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
                            var divider = new Grid { Style = Resources["MetricDivider"] as Style };
                            divider.SetValue(Grid.ColumnProperty, MetricsGrid.Children.Count);
                            MetricsGrid.Children.Add(divider);
                        }

                        MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                        var metricStackPanel = new StackPanel { Orientation = Orientation.Vertical, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                        // A value of exactly "0" gets the muted styles for both count and name.
                        var metricsCountTextBlock = new TextBlock { Style = (string.Equals(metric.value, "0") ? Resources["EmptyMetricsCountText"] : Resources["MetricsCountText"]) as Style, Text = metric.value };
                        var metricsNameTextBlock = new TextBlock { Style = (string.Equals(metric.value, "0") ? Resources["EmptyMetricsNameText"] : Resources["MetricsNameText"]) as Style, Text = metric.displayName };

                        metricStackPanel.SetValue(Grid.ColumnProperty, MetricsGrid.Children.Count);
                        metricStackPanel.Children.Add(metricsCountTextBlock);
                        metricStackPanel.Children.Add(metricsNameTextBlock);
                        // Zero-valued metrics get no tap handler, so they cannot open an empty
                        // list.
                        if (!string.Equals(metric.value, "0"))
                        {
                            if (string.Equals(metric.type, "articles"))
                            {
                                metricStackPanel.PointerReleased += ArticlesMetric_PointerReleased;
                            }
                            else if (string.Equals(metric.type, "follower"))
                            {
                                metricStackPanel.PointerReleased += FollowersMetric_PointerReleased;
                                // Parses the raw follower value as the total passed to
                                // FollowersPage.
                                _totalFollowers = Convert.ToInt32(metric.raw);
                            }
                            else if (string.Equals(metric.type, "magazineCount"))
                            {
                                metricStackPanel.PointerReleased += MagazinesMetric_PointerReleased;
                            }
                        }
                        MetricsGrid.Children.Add(metricStackPanel);
                    }
                }
                else
                {
                    MetricsGrid.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                MetricsGrid.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Tile size follows RootGrid so one tile sits centered with neighbors showing at the
        /// sides. For a 1000 x 700 grid: height 500, inner width 400, outer width 400 + (1000 -
        /// 480) / 2 = 660, first margin (1000 - 660) / 2 = 170. It also runs on every carousel
        /// resize.
        /// </summary>
        private void UpdateUserMagazines()
        {
            int magazinesCount = 0;
            double magazineHeight = RootGrid.ActualHeight * 5 / 7;
            double magazineInnerWidth = magazineHeight * 0.8;
            double magazineWidth = magazineInnerWidth + (RootGrid.ActualWidth - magazineInnerWidth * 1.2) / 2;
            double firstMagazineHorizontalMarginLeft = (RootGrid.ActualWidth - magazineWidth) / 2;
            _firstMagazineHorizontalMarginLeft = firstMagazineHorizontalMarginLeft;
            _magazineTileWidth = magazineWidth;

            ObservableCollection<MagazineCarouselTile> newTiles = new ObservableCollection<MagazineCarouselTile>();
            Item group = _section.GetSideBarGroup("magazines");
            if (group != null && group.items != null)
            {
                // Counts every magazine in the group, not only the shown ones, so the "view more"
                // number reflects the full set.
                magazinesCount += group.items.Count;
                foreach (var item in group.items)
                {
                    if (newTiles.Count == kMaxDisplayMagazinesCount)
                    {
                        break;
                    }

                    newTiles.Add(new MagazineCarouselTile
                    {
                        DisplayImageUri = (item.image != null ? item.image.DisplayUri : null),
                        DisplayTitle = item.title,
                        DisplayDescription = item.description,
                        RemoteID = item.remoteid,
                        Type = MagazineCarouselTile.ItemType.Normal,
                        OuterWidth = magazineWidth,
                        InnerWidth = magazineInnerWidth
                    });
                }
            }

            // update margin and view more button
            for (int i = 0; i < newTiles.Count; i++)
            {
                // Only the first and last tiles get side margins, which lets either end scroll
                // into the center of the viewport.
                newTiles[i].Margin = new Thickness(i == 0 ? firstMagazineHorizontalMarginLeft : 0,
                    0,
                    i == newTiles.Count - 1 ? firstMagazineHorizontalMarginLeft : 0,
                    0);

                // With 8 magazines the fifth tile becomes "view more" showing 8 - 5 + 1 = 4, since
                // that slot no longer shows its own magazine; it keeps that magazine's image.
                if (i == kMaxDisplayMagazinesCount - 1 && magazinesCount > kMaxDisplayMagazinesCount)
                {
                    newTiles[i].Type = MagazineCarouselTile.ItemType.ViewMore;
                    newTiles[i].DisplayTitle = string.Format(ClientStrings.Instance.Get("n_more_magazines"), magazinesCount - kMaxDisplayMagazinesCount + 1);
                }

                // Existing tile objects are reused and their properties overwritten; new ones are
                // appended only past the current count.
                if (i >= Tiles.Count)
                {
                    Tiles.Add(newTiles[i]);
                }
                else
                {
                    Tiles[i].DisplayImageUri = newTiles[i].DisplayImageUri;
                    Tiles[i].DisplayTitle = newTiles[i].DisplayTitle;
                    Tiles[i].DisplayDescription = newTiles[i].DisplayDescription;
                    Tiles[i].RemoteID = newTiles[i].RemoteID;
                    Tiles[i].Type = newTiles[i].Type;
                    Tiles[i].OuterWidth = newTiles[i].OuterWidth;
                    Tiles[i].InnerWidth = newTiles[i].InnerWidth;
                    Tiles[i].Margin = newTiles[i].Margin;
                }
            }

            // remove unused tiles
            while (Tiles.Count > newTiles.Count)
            {
                // Removing at index newTiles.Count repeatedly trims the tail until both counts
                // match.
                Tiles.RemoveAt(newTiles.Count);
            }

            // Sets the large image only when none is shown yet, so a resize does not move the
            // selection back to the first tile.
            if (Tiles.Count > 0 && MagazineImage.SourceUri == null)
            {
                MagazineImage.SourceUri = Tiles[0].DisplayImageUri;
                MagazinesCarouselIndicator.SelectedIndex = 0;
            }
        }

        private void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            MagazineCarouselTile tile = e.ClickedItem as MagazineCarouselTile;
            if (tile != null)
            {
                // Normal tiles open their magazine's section; a normal tile without a remote id
                // does nothing.
                if (tile.Type == MagazineCarouselTile.ItemType.Normal && !string.IsNullOrEmpty(tile.RemoteID))
                {
                    App.NavigateToSectionPageIfNeeded(tile.RemoteID);
                }
                else if (tile.Type == MagazineCarouselTile.ItemType.ViewMore)
                {
                    // "View more" opens the full magazine list for this profile.
                    App.NavigateToPageIfNeeded(typeof(MagazinesPage), _section.remoteid);
                }
            }
        }

        private void ArticlesMetric_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Opens this profile's own section; the second argument is passed through unchanged.
            App.NavigateToSectionPageIfNeeded(_section.remoteid, true);
        }

        private void MagazinesMetric_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            App.NavigateToPageIfNeeded(typeof(MagazinesPage), _section.remoteid);
        }

        private void FollowersMetric_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // FollowersPage receives the service and user id plus both follower counts kept by
            // this page.
            Dictionary<string, object> followingParams = new Dictionary<string, object>();
            followingParams["service"] = _section.service;
            followingParams["userid"] = _section.userid;
            followingParams["totalFollowers"] = _totalFollowers;
            followingParams["profileFollowers"] = _profileFollowers;
            followingParams["authorName"] = _section.authorDisplayName;
            App.NavigateToPageIfNeeded(typeof(FollowersPage), followingParams);
        }

        private void Section_ItemFetchCompleted(object sender, FeedFetchEventArgs e)
        {
            // Fetched items are now in the section, so the full profile can render.
            UpdateProfile();
        }

        private void Section_ItemFetchFailed(object sender, FeedFetchEventArgs e)
        {
            // Shows the failure panel in place of the profile.
            SetLoadingUIState(false, true);
        }

        /// <summary>
        /// Failure wins over the profile grid; the loading panel and ring follow isLoading alone.
        /// </summary>
        private void SetLoadingUIState(bool isLoading, bool feedFetchFailed = false)
        {
            ProfileGrid.Visibility = (isLoading || feedFetchFailed ? Visibility.Collapsed : Visibility.Visible);

            LoadingPanel.Visibility = (isLoading ? Visibility.Visible : Visibility.Collapsed);
            LoadingProgressRing.IsActive = isLoading;

            FetchFailedPanel.Visibility = (feedFetchFailed ? Visibility.Visible : Visibility.Collapsed);
        }

        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Refetches only if the section needs a refresh or has no items; otherwise it
            // re-renders cached data.
            LoadProfile();
        }

        /// <summary>
        /// The toggle has already changed when this runs: checked means follow now, unchecked asks
        /// for confirmation while the button stays unchecked.
        /// </summary>
        private async void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            if (FollowButton != null && FollowButton.IsChecked != null)
            {
                if (FollowButton.IsChecked.Value == true)
                {
                    await User.Current.Follow(new Follow(_section));
                }
                else
                {
                    var dlg = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), _section.DisplayName), ClientStrings.Instance.Get("remove_subscription_alert_title"));
                    dlg.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), CommandInvokedHandler_UnfollowCancel));
                    dlg.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), CommandInvokedHandler_UnfollowComfirm));
                    DialogManager.Show(dlg);
                }
            }
        }

        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            // Restores the checked state because the unfollow was declined.
            FollowButton.IsChecked = true;
        }

        private async void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            // Unfollows using the section's remote id, author username, service and user id.
            await User.Current.Unfollow(_section.remoteid, _section.authorUsername, _section.service, _section.userid);
        }

        private void MagazinesCarouselGridView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Tile sizes and margins depend on RootGrid's size, so they are recomputed after every
            // resize.
            UpdateUserMagazines();
        }
    }
}
