/*
 * Shows the followers of one profile as grouped tiles and fetches them from the server one page at
 * a time. Navigation parameters supply the service, user id, follower counts and author name that
 * the header, the fetch and the grouping read. Loaded sets the header, starts the first fetch and
 * hooks the list's scroll viewer so that scrolling near the end fetches the next page with the
 * stored page key. Each successful fetch appends tiles to the profile followers group, and once
 * that group reaches the profile follower count, a second group with one magazine followers
 * summary tile is added. Three loading flags, shared by fetches, scroll checks and refresh, are
 * set only through SetLoadingUIState, which redraws the loading and failure panels from them.
 */
using Fenvodex.Common;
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
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views
{
    public sealed partial class FollowersPage : BasePage
    {
        /// <summary>
        /// Created before InitializeComponent runs, so anything the markup reads from it during
        /// initialisation finds a collection rather than null.
        /// </summary>
        public ObservableCollection<FollowTileGroup> Groups { get; private set; }

        public FollowersPage()
        {
            Groups = new ObservableCollection<FollowTileGroup>();
            this.InitializeComponent();
            this.Loaded += FollowersPage_Loaded;
            this.Unloaded += FollowersPage_Unloaded;
        }

        /// <summary>
        /// Receives every fetched follower tile; a fresh instance replaces it on each initial load
        /// or refresh.
        /// </summary>
        private FollowTileGroup _profileFollowersGroup;

        /// <summary>
        /// Filled from navigation parameters; _magazineFollowers is derived as total minus profile,
        /// so a total of 12 with 9 profile followers gives 3.
        /// </summary>
        int _totalFollowers;
        int _profileFollowers;
        int _magazineFollowers;

        string _userid;
        string _service;

        string _authorName;

        /// <summary>
        /// Continuation key from the last successful response; null or empty means there is no
        /// further page to request.
        /// </summary>
        string _pageKey;

        /// <summary>
        /// Set from the Loaded events of the loading-more elements, so they stay null until those
        /// elements load, which SetLoadingUIState allows for.
        /// </summary>
        Panel _loadingMorePanel;
        ProgressRing _loadingMoreProgressRing;

        ScrollViewer _listScrollViewer;

        // Loading and fetch status management
        // These all relate to the state of the UI - the data can still be loading in the background

        bool _feedFetchFailed;
        /// <summary>
        /// Only SetLoadingUIState changes these, so the panels always match them.
        /// </summary>
        bool _loadingInitial;
        bool _loadingMore;

        private void FollowersPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Header text
            UpdateHeader();

            // Initial load of item tiles from server
            LoadFollowers(true);

            // Hook the list view's scroll viewer for reaching the end of vertical scroll
            _listScrollViewer = XamlUtils.FindVisualChild<ScrollViewer>(PeopleList);
            // When no scroll viewer is found, no scroll handler is attached and only the first
            // page can load.
            if (_listScrollViewer != null)
            {
                // The subscription is queued on the dispatcher rather than made inline, and the
                // returned action is not awaited.
                IAsyncAction op = _listScrollViewer.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    _listScrollViewer.ViewChanged += ListScrollViewer_ViewChanged;
                });
            }
        }

        private void FollowersPage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_listScrollViewer != null)
            {
                IAsyncAction op = _listScrollViewer.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    // Stops any touch scroll still in progress before the handler is detached.
                    _listScrollViewer.CancelDirectManipulations();
                    _listScrollViewer.ViewChanged -= ListScrollViewer_ViewChanged;
                });
            }
        }

        /// <summary>
        /// Fires many times per scroll, so the _loadingMore check below is what keeps one page from
        /// being requested twice. With ScrollableHeight 2000 and ViewportHeight 600, a fetch starts
        /// once VerticalOffset passes 1400.
        /// </summary>
        private void ListScrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // We are only scrolling vertically, so don't do any processing if we aren't scrolling that way
            if (_listScrollViewer.ScrollableHeight <= 0)
                return;

            // Is there another page of results to load?
            if (!string.IsNullOrEmpty(_pageKey)
                // Is a page already being loaded?
                && !_loadingMore
                // Are we nearing the end of the list?
                && (_listScrollViewer.VerticalOffset > (_listScrollViewer.ScrollableHeight - _listScrollViewer.ViewportHeight)))
            {
                // Setting the flag here, before LoadFollowers, blocks the ViewChanged events that
                // follow at once from starting another fetch.
                this.SetLoadingUIState(loadingInitial: false, loadingMore: true, feedFetchFailed: false);
                LoadFollowers(false);
            }
        }

        /// <summary>
        /// Counts all followers, profile and magazine together; zero or a negative count falls back
        /// to the plain title.
        /// </summary>
        private void UpdateHeader()
        {
            // "X Followers" header
            if (_totalFollowers > 1)
            {
                HeaderText.Text = string.Format(ClientStrings.Instance.Get("follower_list_header_plural_format"), _totalFollowers);
            }
            else if (_totalFollowers == 1)
            {
                HeaderText.Text = ClientStrings.Instance.Get("follower_list_header_singular");
            }
            else
            {
                HeaderText.Text = ClientStrings.Instance.Get("followers_title");
            }
        }

        /// <summary>
        /// The initial path also serves the refresh button: it rebuilds the groups, which drops any
        /// magazine group, and clears the page key so paging starts over.
        /// </summary>
        private async void LoadFollowers(bool loadingInitial)
        {
            if (loadingInitial)
            {
                // clear old data if needed
                this._profileFollowersGroup = new FollowTileGroup() { DisplayTitle = String.Format(ClientStrings.Instance.Get("follower_list_profile_format"), _profileFollowers) };
                this.Groups.Clear();
                this.Groups.Add(this._profileFollowersGroup);
                // With the key cleared, the fetch passes null instead of a continuation key.
                _pageKey = null;
            }

            // Show the loading UI before starting the fetch
            this.SetLoadingUIState(loadingInitial: loadingInitial, loadingMore: !loadingInitial, feedFetchFailed: false);

            // Fetch the items
            var fetchTask = Flap.GetFollowers(this._service, this._userid, _pageKey);

            // Wait for the fetch to finish
            FollowsResponse result = await fetchTask;

            // Fetch completed successfully
            if (Response.IsSuccess(result))
            {
                // Update loading state
                this.SetLoadingUIState(loadingInitial: false, loadingMore: false, feedFetchFailed: false);

                // Update the page with the new data
                UpdateTiles(result);
            }
            else
            {
                // On failure the tiles and page key stay as they were, so a later scroll or
                // refresh can try again.
                this.SetLoadingUIState(loadingInitial: false, loadingMore: false, feedFetchFailed: true);
            }
        }

        /// <summary>
        /// Only a response with items changes anything; a null response or null item list leaves
        /// the page key and groups untouched.
        /// </summary>
        private void UpdateTiles(FollowsResponse response)
        {
            // If fetch was successful
            if ((response != null) && (response.items != null))
            {
                // Replaced by each response, so a response without a key ends paging for the
                // scroll handler.
                _pageKey = response.pageKey;

                foreach(Follow e in response.items)
                {
                    // The image falls back to the default profile image, and the description is
                    // trimmed for display but kept untrimmed in Description.
                    FollowTile tile = new FollowTile()
                        {
                            DisplayImageUri = (e.image == null)? new Uri(BaseImageTile.DefaultProfileDisplayImage) : e.image.DisplayUri,
                            DisplayTitle = e.title,
                            DisplayDescription = string.IsNullOrEmpty(e.description) ? string.Empty : e.description.Trim(),
                            ShowFollowButton = (!String.Equals(e.userID, User.Current.Id.ToString()) && !String.IsNullOrEmpty(e.userID)),
                            IsFollowing = (User.Current.GetUserFollow(e.service, e.userID) != null),
                            Title = e.title,
                            Description = e.description,
                            Type = e.type,
                            RemoteID = e.remoteid,
                            UserName = e.username,
                            Service = e.service,
                            UserId = e.userID,
                            LinkType = e.linkType,
                            FeedType = e.feedType,
                            Image = e.image
                        };

                    // Tiles are appended, so pages keep the server's order.
                    _profileFollowersGroup.Tiles.Add(tile);
                }

                // Add Magazine x Followers Section
                if ((_profileFollowers == _profileFollowersGroup.Tiles.Count) && // we loaded the last page of profile followers
                    (_magazineFollowers > 0)) // if there are any magazine followers
                {
                    FollowTileGroup group = new FollowTileGroup() { DisplayTitle = ClientStrings.Instance.Get("follower_list_magazine") };

                    // Text differs for the current user's own followers and someone else's, which
                    // also names the author.
                    if (String.Equals(User.Current.Id.ToString(), this._userid))
                    {
                        group.Tiles.Add(
                    new FollowTile()
                    {
                        DisplayTitle = _magazineFollowers > 1 ?
                        string.Format(ClientStrings.Instance.Get("follower_list_magazine_my_followers_plural_format"), _magazineFollowers) : ClientStrings.Instance.Get("follower_list_magazine_my_followers_singular")
                    }
                    );
                    }
                    else
                    {
                        group.Tiles.Add(
                    new FollowTile()
                    {
                        DisplayTitle = _magazineFollowers > 1 ?
                        string.Format(ClientStrings.Instance.Get("follower_list_magazine_other_followers_plural_format"), _magazineFollowers, _authorName) :
                        string.Format(ClientStrings.Instance.Get("follower_list_magazine_other_followers_singular_format"), _authorName)
                    }
                    );
                    }

                    // A single summary tile with no RemoteID, so clicking it does nothing.
                    this.Groups.Add(group);
                }
                
            }
        }

        /// <summary>
        /// Only tiles with a RemoteID navigate; the magazine summary tile is ignored.
        /// </summary>
        private void PeopleList_ItemClick(object sender, ItemClickEventArgs e)
        {
            FollowTile tile = e.ClickedItem as FollowTile;
            if(tile != null && !string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
            }
        }

        /// <summary>
        /// Invoked when this page is about to be displayed in a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  The Parameter
        /// property is typically used to configure the page.</param>
        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            // Keys that are missing leave the earlier field values in place; a value of another
            // type makes its cast throw.
            if (e != null && e.Parameter != null && e.Parameter is Dictionary<string, object>)
            {
                Dictionary<string, object> parameters = e.Parameter as Dictionary<string, object>;

                if (parameters.ContainsKey("service"))
                    this._service = (string)parameters["service"];

                if (parameters.ContainsKey("userid"))
                    this._userid = (string)parameters["userid"];

                if (parameters.ContainsKey("totalFollowers"))
                    _totalFollowers = (int)parameters["totalFollowers"];

                if (parameters.ContainsKey("profileFollowers"))
                    _profileFollowers = (int)parameters["profileFollowers"];

                if (parameters.ContainsKey("authorName"))
                    _authorName = (string)parameters["authorName"];

                // Recomputed whenever parameters arrive, even if neither count key was present.
                this._magazineFollowers = this._totalFollowers - this._profileFollowers;
            }
        }

        /// <summary>
        /// A CheckBox toggles before Click is raised, so IsChecked here is the new state the user
        /// asked for.
        /// </summary>
        private async void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            CheckBox button = sender as CheckBox;
            if(button != null)
            {
                // The tile comes from the checkbox Tag, which must hold the FollowTile for the
                // row.
                FollowTile tile = button.Tag as FollowTile;
                if(tile != null && button.IsChecked.HasValue)
                {
                    if(button.IsChecked.Value)
                    {
                        await User.Current.Follow(new Follow(tile));
                    }
                    else
                    {
                        // Unfollow waits for confirmation; the checkbox stays unchecked meanwhile,
                        // and passing it as each command's id lets the handlers find it again.
                        MessageDialog dialog = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), tile.DisplayTitle), ClientStrings.Instance.Get("remove_subscription_alert_title"));
                        dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), new UICommandInvokedHandler(this.CommandInvokedHandler_UnfollowCancel), button));
                        dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), new UICommandInvokedHandler(this.CommandInvokedHandler_UnfollowComfirm), button));
                        DialogManager.Show(dialog, false);
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling puts the checkbox back to checked, matching the follow that was kept.
        /// </summary>
        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            var button = command.Id as CheckBox;
            if (button != null)
            {
                button.IsChecked = true;
            }
        }

        /// <summary>
        /// Confirming leaves the checkbox unchecked and removes the follow using the tile's remote
        /// id, user name, service and user id.
        /// </summary>
        private async void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            var button = command.Id as CheckBox;
            if (button != null)
            {
                var tile = button.Tag as FollowTile;
                if (tile != null)
                {
                    await User.Current.Unfollow(tile.RemoteID, tile.UserName, tile.Service, tile.UserId);
                }
            }
        }

        /// <summary>
        /// Same as the initial load: groups are rebuilt and paging restarts from the first page.
        /// </summary>
        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadFollowers(true);
        }

        /// <summary>
        /// Keeps a reference to the panel when it loads so the loading state can show or hide it
        /// later.
        /// </summary>
        private void LoadingMorePanel_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender is Panel)
                _loadingMorePanel = (Panel)sender;
        }

        private void LoadingMoreProgressRing_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is ProgressRing)
                _loadingMoreProgressRing = (ProgressRing)sender;
        }

        /// <summary>
        /// A null argument leaves that flag unchanged; the panels are then redrawn from all three
        /// stored flags.
        /// </summary>
        private void SetLoadingUIState(bool? loadingInitial = null, bool? loadingMore = null, bool? feedFetchFailed = null)
        {
            if (loadingInitial.HasValue)
                this._loadingInitial = loadingInitial.Value;

            if (loadingMore.HasValue)
                this._loadingMore = loadingMore.Value;

            if (feedFetchFailed.HasValue)
                this._feedFetchFailed = feedFetchFailed.Value;

            // The named elements are checked for null before use, except FetchFailedPanel, which
            // is used directly.
            if (this.LoadingProgressRing != null)
                this.LoadingProgressRing.IsActive = this._loadingInitial;

            if (this.LoadingPanel != null)
                this.LoadingPanel.Visibility = (this._loadingInitial ? Visibility.Visible : Visibility.Collapsed);

            if (_loadingMoreProgressRing != null)
                _loadingMoreProgressRing.IsActive = this._loadingMore;

            if (_loadingMorePanel != null)
                _loadingMorePanel.Visibility = (this._loadingMore ? Visibility.Visible : Visibility.Collapsed);

            // If we are still loading, never display the fetch failed panel early
            if (this._loadingInitial || this._loadingMore)
            {
                this.FetchFailedPanel.Visibility = Visibility.Collapsed;
            }
            // Only show the fetch failed panel when was an issue and we aren't loading more content
            else if (this._feedFetchFailed)
            {
                this.FetchFailedPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.FetchFailedPanel.Visibility = Visibility.Collapsed;
            }
        }
    }
}
