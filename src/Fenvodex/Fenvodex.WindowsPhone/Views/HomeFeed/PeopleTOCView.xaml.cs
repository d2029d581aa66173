/*
 * Shows the current user's follows as a list of image tiles, with separate panels for the loading,
 * failed and empty states. On Loaded it builds the tiles and subscribes to the user's
 * follow-update event, and each later update rebuilds them in place. The subscription is removed
 * on Unloaded. Clicking a tile navigates by its remote ID, and the refresh button switches to the
 * loading state before awaiting a reload of the follows.
 */
using Fenvodex.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using System.Linq;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class PeopleTOCView : Fenvodex.Controls.FenvodexImageParent
    {
        /// <summary>
        /// Created before InitializeComponent runs, so the collection already exists when the XAML
        /// elements are built.
        /// </summary>
        public ObservableCollection<BaseImageTile> Tiles { get; private set; }

        public PeopleTOCView()
        {
            Tiles = new ObservableCollection<BaseImageTile>();
            this.InitializeComponent();
            this.Loaded += PeopleTOCView_Loaded;
            this.Unloaded += PeopleTOCView_Unloaded;
        }

        private void PeopleTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateTiles();

            // This subscription is paired with the removal in Unloaded, so the user object's event
            // does not keep holding this view after it leaves.
            User.Current.UserFollowUpdate += Current_UserFollowUpdate;
        }

        private void PeopleTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserFollowUpdate -= Current_UserFollowUpdate;
        }

        void Current_UserFollowUpdate(object sender, EventArgs e)
        {
            UpdateTiles();
        }

        /// <summary>
        /// Update tiles based on user data.
        /// </summary>
        private void UpdateTiles()
        {
            // With no follows list, the tiles are left untouched. The loading panel shows while
            // either load flag is set, and otherwise the failed panel shows.
            if (User.Current.Follows == null)
            {
                if (User.Current.IsLoadingFollows || User.Current.IsLoadingUserInfo)
                {
                    SetLoadingUIState(true);
                }
                else
                {
                    SetLoadingUIState(false, true);
                }

                return;
            }

            // Create the new list of tiles
            List<BaseImageTile> newTiles = new List<BaseImageTile>();
            if (User.Current.Follows != null)
            {
                foreach (Follow follow in User.Current.Follows)
                {
                    // A follow with no image gets the default profile image URI.
                    newTiles.Add(new BaseImageTile() { DisplayImageUri = (follow.image != null) ? follow.image.DisplayUri : Utils.ConvertUtils.UriFromString(BaseImageTile.DefaultProfileDisplayImage), DisplayTitle = follow.title, RemoteID = follow.remoteid });
                }
            }

            // Existing tile objects are reused by index rather than the collection being cleared.
            // For example, with 5 old tiles and 3 new ones, tiles 0 to 2 get the new fields and
            // the loop below removes the last two.
            for (int i = 0; i < newTiles.Count; ++i )
            {
                if (i >= Tiles.Count)
                {
                    Tiles.Add(newTiles[i]);
                }
                else
                {
                    Tiles[i].DisplayImageUri = newTiles[i].DisplayImageUri;
                    Tiles[i].DisplayTitle = newTiles[i].DisplayTitle;
                    Tiles[i].RemoteID = newTiles[i].RemoteID;
                }
            }
            // Removing at index newTiles.Count each time trims the surplus tail one item at a
            // time.
            while (Tiles.Count > newTiles.Count)
            {
                Tiles.RemoveAt(newTiles.Count);
            }

            // This must run after Tiles is updated, because SetLoadingUIState reads Tiles.Count to
            // choose the empty state.
            SetLoadingUIState(false);
            return;
        }

        /// <summary>
        /// Handle when a PeopleTile is clicked.
        /// </summary>
        private void PeopleList_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseImageTile tile = e.ClickedItem as BaseImageTile;
            // Clicks on tiles without a remote ID are ignored.
            if (tile != null && !string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
            }
        }

        /// <summary>
        /// Show one control depending on the isLoading flag.
        /// </summary>
        /// <param name="isLoading">The needed state of the application.</param>
        private void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
        {
            // The checks run in priority order: loading wins over failure, failure wins over
            // empty, and the list shows only when tiles exist.
            if (isLoading)
            {
                PeopleList.Visibility = FetchFailedPanel.Visibility = EmptyFollowingGrid.Visibility = Visibility.Collapsed;
                LoadingPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = true;
            }
            else if (fetchFailed)
            {
                PeopleList.Visibility = LoadingPanel.Visibility = EmptyFollowingGrid.Visibility = Visibility.Collapsed;
                FetchFailedPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = false;
            }
            else if (Tiles.Count == 0)
            {
				PeopleList.Visibility = LoadingPanel.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
				EmptyFollowingGrid.Visibility = Visibility.Visible;
				LoadingProgressRing.IsActive = false;
			}
            else
            {
                PeopleList.Visibility = Visibility.Visible;
                LoadingPanel.Visibility = FetchFailedPanel.Visibility = EmptyFollowingGrid.Visibility = Visibility.Collapsed;
                LoadingProgressRing.IsActive = false;
            }
        }

        private async void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Nothing in this handler clears the loading state; it stays until UpdateTiles runs
            // again.
            SetLoadingUIState(true);

            await User.Current.LoadFollows();
        }
    }
}
