/*
 * Page listing the current user's topic subscriptions as image tiles. While loaded it listens for
 * static feed-fetch completions and for the user's info and TOC updates: both user events rebuild
 * the list through UpdateTiles, while a finished feed fetch only refreshes the matching tiles'
 * brick images. Handlers are detached on unload, so an unloaded page stops receiving updates.
 * UpdateTiles reuses existing tile objects in place rather than replacing the bound collection,
 * and SetLoadingUIState shows exactly one of the loading, failure, empty and list panels.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Fenvodex.Data;
using Fenvodex.Models;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class TopicTOCView : Fenvodex.Controls.FenvodexImageParent
    {
        public ObservableCollection<BaseImageTile> Tiles { get; private set; }

        public TopicTOCView()
        {
            Tiles = new ObservableCollection<BaseImageTile>();
            this.InitializeComponent();
            this.Loaded += TopicTOCView_Loaded;
            this.Unloaded += TopicTOCView_Unloaded;
        }

        #region Page overrides

        private void TopicTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the tiles before subscribing, so data that arrived before the page loaded is
            // shown at once.
            UpdateTiles();

            FeedFetcher.StaticFeedFetchCompleted += FeedFetcher_FeedFetched;
            User.Current.UserInfoUpdate += Current_UserInfoUpdate;
            User.Current.UserTOCUpdate += Current_UserTOCUpdate;
        }

        private void Current_UserTOCUpdate(object sender, EventArgs e)
        {
            UpdateTiles();
        }

        private void TopicTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            FeedFetcher.StaticFeedFetchCompleted -= FeedFetcher_FeedFetched;
            User.Current.UserInfoUpdate -= Current_UserInfoUpdate;
            User.Current.UserTOCUpdate -= Current_UserTOCUpdate;
        }

        private void Current_UserInfoUpdate(object sender, EventArgs e)
        {
            UpdateTiles();
        }

        #endregion

        #region Private functions

        private void UpdateTiles()
        {
            // With no subscriptions yet, a spinner is shown while user info is still loading;
            // otherwise the failure panel is shown.
            if (User.Current.Subscriptions == null)
            {
                if (User.Current.IsLoadingUserInfo)
                {
                    SetLoadingUIState(true);
                    return;
                }

                SetLoadingUIState(false, true);
                return;
            }

            var newTiles = new List<BaseImageTile>();
            if (User.Current.Subscriptions != null)
            {
                foreach (var subscription in User.Current.Subscriptions)
                {
                    // Only subscriptions whose feed type is exactly "topic" (case-sensitive
                    // ordinal comparison) become tiles.
                    if (string.Equals(subscription.feedType, "topic"))
                    {
                        // Falls back to a random default topic image when the subscription has no
                        // brick or its brick has no URI; if that fallback also returns null, the
                        // tile has no image.
                        Models.Image image = subscription.brick != null && subscription.brick.DisplayUri != null ? subscription.brick : Static.TopicDefaultFallbackImages.Instance.GetRandomImage();
                        newTiles.Add(new BaseImageTile() { DisplayImageUri = image == null ? null : image.DisplayUri, DisplayTitle = subscription.DisplayTitle, RemoteID = subscription.remoteid });
                    }
                }
            }

            for (int i = 0; i < newTiles.Count; i++)
            {
                // Update brick image
                Section section = Section.Get(newTiles[i].RemoteID);

                // Sections whose fetcher is still running are skipped here; their brick arrives
                // later through FeedFetcher_FeedFetched.
                if (section != null && !section.FeedFetcher.IsActive && section.brick != null && section.brick.DisplayUri != null)
                {
                    // Compares absolute URI strings so an unchanged image is not reassigned.
                    if (newTiles[i].DisplayImageUri == null || !string.Equals(newTiles[i].DisplayImageUri.AbsoluteUri, section.brick.DisplayUri.AbsoluteUri))
                    {
                        newTiles[i].DisplayImageUri = section.brick.DisplayUri;
                    }
                }

                // New positions are appended, while existing positions keep their tile objects and
                // copy the new values, so the list control keeps its items and only changed
                // properties notify. With 5 existing tiles and 3 new ones, positions 0 to 2 update
                // in place and positions 3 and 4 are removed below.
                if (i >= Tiles.Count)
                {
                    Tiles.Add(newTiles[i]);
                }
                else
                {
                    // update tile in place
                    Tiles[i].DisplayImageUri = newTiles[i].DisplayImageUri;
                    Tiles[i].DisplayTitle = newTiles[i].DisplayTitle;
                    // RemoteID raises no notification, so a binding to it would not see this
                    // change.
                    Tiles[i].RemoteID = newTiles[i].RemoteID;
                }
            }

            // Remove any additional elements
            while (Tiles.Count > newTiles.Count)
            {
                // Removing at index newTiles.Count each time deletes the surplus from its start
                // until the counts match.
                Tiles.RemoveAt(newTiles.Count);
            }

            // Runs after the list is settled because it chooses the empty panel when Tiles has no
            // items.
            SetLoadingUIState(false);
        }

        /// <summary>
        /// Every tile with the section's remote id gets the section's brick URI; tiles of other
        /// sections are left alone.
        /// </summary>
        private void FeedFetcher_FeedFetched(object sender, FeedFetchEventArgs e)
        {
            // Update brick image
            if (e.Section != null && e.Section.brick != null && e.Section.brick.DisplayUri != null)
            {
                foreach (var tile in Tiles)
                {
                    if (string.Equals(e.Section.remoteid, tile.RemoteID))
                    {
                        if (tile.DisplayImageUri == null || !string.Equals(tile.DisplayImageUri.AbsoluteUri, e.Section.brick.DisplayUri.AbsoluteUri))
                        {
                            tile.DisplayImageUri = e.Section.brick.DisplayUri;
                        }
                    }
                }
            }
        }

        #endregion

        #region Event Handling

        private void TopicList_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseImageTile clickedTile = e.ClickedItem as BaseImageTile;
            // Clicks on items that are not image tiles, or that have no remote id, are ignored.
            if (clickedTile != null && !string.IsNullOrEmpty(clickedTile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(clickedTile.RemoteID, false);
            }
        }

        #endregion

        #region UI Handling

        /// <summary>
        /// Priority is loading, then failure, then an empty list, then the list itself; each branch
        /// collapses the other three panels and sets the progress ring to match.
        /// </summary>
        private void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
        {
            if (isLoading)
            {
                TopicList.Visibility = EmptyTopicsGrid.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                LoadingPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = true;
                return;
            }

            if (fetchFailed)
            {
                TopicList.Visibility = EmptyTopicsGrid.Visibility = LoadingPanel.Visibility = Visibility.Collapsed;
                FetchFailedPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = false;
                return;
            }

            if (Tiles.Count == 0)
            {
                TopicList.Visibility = LoadingPanel.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                EmptyTopicsGrid.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = false;
                return;
            }

            TopicList.Visibility = Visibility.Visible;
            LoadingPanel.Visibility = FetchFailedPanel.Visibility = EmptyTopicsGrid.Visibility = Visibility.Collapsed;
            LoadingProgressRing.IsActive = false;
        }

        /// <summary>
        /// Nothing after the await updates the panels, so the spinner stays until an update handler
        /// runs UpdateTiles.
        /// </summary>
        private async void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            SetLoadingUIState(true);
            await User.Current.Load(false);
        }

        #endregion
    }
}
