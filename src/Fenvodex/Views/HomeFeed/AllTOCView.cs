/*
 * Shows the current user's subscribed sections as a grid of image tiles. Titles and order are
 * rebuilt from User.Current.Subscriptions when user info or the table of contents changes; when
 * only covers change or a feed fetch completes, just the cover images are patched. Handlers on the
 * static feed fetcher and on User.Current are attached on Loaded and detached on Unloaded, so only
 * a view on screen receives updates. Tiles is one observable collection that is updated in place,
 * never replaced. A state switch shows exactly one of the grid, a loading panel or a failure
 * panel.
 */
namespace Fenvodex.Views.HomeFeed
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;

    using Fenvodex.Controls;
    using Data;
    using Fenvodex.Models;
    using Fenvodex.Strings;

    public sealed partial class AllTOCView : FenvodexImageParent, IComponentConnector
    {
        public ObservableCollection<BaseImageTile> Tiles { get; private set; }

        public AllTOCView()
        {
            // Created before InitializeComponent, so the collection already exists when the markup
            // is loaded.
            Tiles = new ObservableCollection<BaseImageTile>();
            this.InitializeComponent();
            this.Loaded += AllTOCView_Loaded;
            this.Unloaded += AllTOCView_Unloaded;
        }

        void AllTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            // The tiles are filled from the current state before subscribing. Every subscription
            // here must have a matching removal in Unloaded, because the static event would
            // otherwise keep this view referenced and repeated loads would stack handlers.
            UpdateTiles();
            FeedFetcher.StaticFeedFetchCompleted += FeedFetcher_FeedFetched;
            User.Current.UserInfoUpdate += Current_UserInfoUpdate;
            User.Current.UserTOCUpdate += Current_UserTOCUpdate;
            User.Current.UserTOCCoverUpdate += Current_UserTOCCoverUpdate;
        }

        void AllTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            FeedFetcher.StaticFeedFetchCompleted -= FeedFetcher_FeedFetched;
            User.Current.UserInfoUpdate -= Current_UserInfoUpdate;
            User.Current.UserTOCUpdate -= Current_UserTOCUpdate;
            User.Current.UserTOCCoverUpdate -= Current_UserTOCCoverUpdate;
        }

        void Current_UserInfoUpdate(object sender, EventArgs e)
        {
            UpdateTiles();
        }

        void Current_UserTOCUpdate(object sender, EventArgs e)
        {
            UpdateTiles();
        }

        void Current_UserTOCCoverUpdate(object sender, EventArgs e)
        {
            UpdateTilesImage();
        }

        void UpdateTiles()
        {
            // A null list means there is no subscription data yet: the loading panel shows while
            // user info loads, otherwise the failure panel. An empty but non-null list falls
            // through and shows an empty grid.
            if (User.Current.Subscriptions == null)
            {
                if (User.Current.IsLoadingUserInfo)
                {
                    SetLoadingUIState(isLoading: true);
                }
                else
                {
                    SetLoadingUIState(isLoading: false, fetchFailed: true);
                }
                return;
            }

            List<BaseImageTile> tiles = new List<BaseImageTile>();
            if (User.Current.Subscriptions != null)
            {
                foreach (var section in User.Current.Subscriptions)
                {
                    string authorDisplayName;
                    // The author line appears only when it is non-empty and differs from the
                    // title. For example, an author equal to the title yields an empty
                    // description.
                    if (!string.IsNullOrEmpty(section.authorDisplayName) && !string.Equals(section.authorDisplayName, section.DisplayTitle))
                    {
                        authorDisplayName = ClientStrings.Instance.Format("section_cover_by_format", section.authorDisplayName);
                    }
                    else
                    {
                        authorDisplayName = "";
                    }
                    tiles.Add(new BaseImageTile
                    {
                        DisplayImageUri = section.DisplayImage != null ? section.DisplayImage.DisplayUri : null,
                        DisplayTitle = section.DisplayTitle,
                        DisplayDescription = authorDisplayName,
                        RemoteID = section.remoteid
                    });
                }
            }

            // The section's current cover replaces the subscription's image only when the section
            // is found, its fetcher is idle, and the URI differs by AbsoluteUri.
            for (int i = 0; i < tiles.Count; i++)
            {
                Section section = Section.Get(tiles[i].RemoteID);
                if (section != null && !section.FeedFetcher.IsActive && section.DisplayImage != null)
                {
                    if (section.DisplayImage.DisplayUri != null)
                    {
                        if (tiles[i].DisplayImageUri == null || !string.Equals(tiles[i].DisplayImageUri.AbsoluteUri, section.DisplayImage.DisplayUri.AbsoluteUri))
                        {
                            tiles[i].DisplayImageUri = section.DisplayImage.DisplayUri;
                        }
                    }
                }

                // The new list is merged into Tiles by position. For example, if Tiles has 5 items
                // and the new list has 3, indices 0 to 2 are overwritten in place and the loop
                // below removes two items. If the new list has 7, indices 5 and 6 are appended.
                if (i >= Tiles.Count)
                {
                    Tiles.Add(tiles[i]);
                }
                else
                {
                    Tiles[i].DisplayImageUri = tiles[i].DisplayImageUri;
                    Tiles[i].DisplayTitle = tiles[i].DisplayTitle;
                    Tiles[i].DisplayDescription = tiles[i].DisplayDescription;
                    Tiles[i].RemoteID = tiles[i].RemoteID;
                }
            }

            while (Tiles.Count > tiles.Count)
            {
                // Removing repeatedly at the first surplus index trims the collection from the end
                // of the new list.
                Tiles.RemoveAt(tiles.Count);
            }

            SetLoadingUIState(isLoading: false);
        }


        /// <summary>
        /// Applies the same cover check as the second pass in UpdateTiles, but only to the existing
        /// Tiles. Titles, descriptions and order are left as they are.
        /// </summary>
        void UpdateTilesImage()
        {
            foreach (var tile in Tiles)
            {
                Section section = Section.Get(tile.RemoteID);
                if (section != null && !section.FeedFetcher.IsActive && section.DisplayImage != null)
                {
                    if (section.DisplayImage.DisplayUri != null)
                    {
                        if (tile.DisplayImageUri == null || !string.Equals(tile.DisplayImageUri.AbsoluteUri, section.DisplayImage.DisplayUri.AbsoluteUri))
                        {
                            tile.DisplayImageUri = section.DisplayImage.DisplayUri;
                        }
                    }
                }
            }
        }

        void FeedFetcher_FeedFetched(object sender, FeedFetchEventArgs e)
        {
            // Unlike the other paths, this takes the image from the event's section and does not
            // check whether that section's fetcher is active. A section without a cover URI
            // changes nothing.
            if (e.Section != null && e.Section.DisplayImage != null && e.Section.DisplayImage.DisplayUri != null)
            {
                foreach (BaseImageTile tile in Tiles)
                {
                    // Every tile whose id matches is updated, not just the first one.
                    if (string.Equals(e.Section.remoteid, tile.RemoteID))
                    {
                        if (tile.DisplayImageUri == null || !string.Equals(tile.DisplayImageUri.AbsoluteUri, e.Section.DisplayImage.DisplayUri.AbsoluteUri))
                        {
                            tile.DisplayImageUri = e.Section.DisplayImage.DisplayUri;
                        }
                    }
                }
            }
        }

        void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicks on items that are not tiles, or that have no id, are ignored.
            BaseImageTile tile = e.ClickedItem as BaseImageTile;
            if (tile != null && !string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
            }
        }

        // Update the status of the FLip TOC/Fetch info Ui
        void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
        {
            // isLoading takes precedence over fetchFailed, and each branch leaves exactly one of
            // the three panels visible.
            if (isLoading)
            {
                TOCGridView.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                LoadingPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = true;
            }
            else if (fetchFailed)
            {
                TOCGridView.Visibility = LoadingPanel.Visibility = Visibility.Collapsed;
                FetchFailedPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = false;
            }
            else
            {
                // We have content to show.
                TOCGridView.Visibility = Visibility.Visible;
                LoadingPanel.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                LoadingProgressRing.IsActive = false;
            }
        }

        async void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            // This method never leaves the loading state itself. The panels change again only when
            // a handler calls UpdateTiles or SetLoadingUIState.
            SetLoadingUIState(isLoading: true);
            await User.Current.Load(false);
        }
    }
}
