/*
 * Shows the current user's subscriptions and magazines as tiles on two pivots of a phone flyout
 * that exists as one lazily created instance at a time. After the flyout loads it builds tile data
 * from User.Current and subscribes to feed-fetch completions and user-info updates so it can
 * refresh tiles later; unloading removes both handlers. UpdateUserInfo builds a fresh set of
 * pivots and UpdatePivotsInternal merges that set into the bound collections by position, changing
 * existing tile objects instead of replacing them. A full collapse calls ResetInstance, so the
 * next read of Instance builds a new flyout. PhoneFlyoutConstants holds layout sizes computed from
 * the visible window width, plus a default tile colour and a map of service colours.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Display;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Newtonsoft.Json;
using Fenvodex.Common;
using Fenvodex.Data;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Models;
using Fenvodex.Controls;
using Windows.UI.Xaml.Shapes;

namespace Fenvodex.Views
{
    public partial class PhoneTOCFlyout : PhoneFlyout
    {
        #region Static

        /// <summary>
        /// Backing field for the single instance; null until Instance is first read and again after
        /// ResetInstance.
        /// </summary>
        static PhoneTOCFlyout _instance;
        /// <summary>
        /// Creates the flyout on first read with respectVisibleBounds set to false, then returns
        /// that same object until ResetInstance clears the field.
        /// </summary>
        public static PhoneTOCFlyout Instance { get { if (_instance == null) { _instance = new PhoneTOCFlyout(false); } return _instance; } }

        /// <summary>
        /// Lets callers ask about expansion without creating the flyout as a side effect; with no
        /// instance it answers false.
        /// </summary>
        public static bool IsInstanceExpandedOnAncestor(FrameworkElement ancestor)
        {
            if (_instance == null)
            {
                return false;
            }
            return _instance.IsExpandedOnAncestor(ancestor);
        }

        /// <summary>
        /// Detaches the flyout from its parent and drops the reference, so the next Instance read
        /// constructs a new one; the Collapsed handler calls this, so every full collapse discards
        /// the flyout.
        /// </summary>
        public static void ResetInstance()
        {
            if (_instance != null)
            {
                _instance.RemoveFromParent();
            }
            _instance = null;
            App.ForceGC();
        }

        #endregion

        /// <summary>
        /// Private so that new instances come only from Instance. ViewModel must be assigned before
        /// Pivots, because the Pivots setter stores its value inside ViewModel.
        /// </summary>
        private PhoneTOCFlyout(bool respectVisibleBounds)
        {
            this.ViewModel = new ObservableDictionary();
            this.Pivots = new ObservableCollection<PhoneFlyoutPivot>();
            this.RespectVisibleBounds = respectVisibleBounds;
            this.InitializeComponent();
            this.AfterLoaded += PhoneTOCFlyout_AfterLoaded;
            this.Unloaded += PhoneTOCFlyout_Unloaded;
            this.Expanding += PhoneTOCFlyout_Expanding;
            this.Collapsing += PhoneTOCFlyout_Collapsing;
            this.Collapsed += PhoneTOCFlyout_Collapsed;
        }

        /// <summary>
        /// String-keyed store that becomes the DataContext on expand; the properties below read and
        /// write it by key.
        /// </summary>
        public ObservableDictionary ViewModel { get; private set; }
        /// <summary>
        /// Yields null when the key is missing or holds another type; the constructor stores an
        /// empty collection here, so after construction it is non-null unless null is assigned
        /// later.
        /// </summary>
        public ObservableCollection<PhoneFlyoutPivot> Pivots
        {
            get
            {
                if (!ViewModel.ContainsKey("Pivots"))
                    return null;
                return ViewModel["Pivots"] as ObservableCollection<PhoneFlyoutPivot>;
            }
            set { this.ViewModel["Pivots"] = value; }
        }
        public string UserName
        {
            get
            {
                if (!this.ViewModel.ContainsKey("UserName"))
                    return null;
                return this.ViewModel["UserName"] as string;
            }
            set { this.ViewModel["UserName"] = value; }
        }
        public string UserDescription
        {
            get
            {
                if (!this.ViewModel.ContainsKey("UserDescription"))
                    return null;
                return this.ViewModel["UserDescription"] as string;
            }
            set { this.ViewModel["UserDescription"] = value; }
        }
        public string UserAvatarUrl
        {
            get
            {
                if (!this.ViewModel.ContainsKey("UserAvatarUrl"))
                    return null;
                return this.ViewModel["UserAvatarUrl"] as string;
            }
            set { this.ViewModel["UserAvatarUrl"] = value; }
        }

        /// <summary>
        /// Fills the tiles first, then subscribes; the static feed event and User.Current keep a
        /// reference to this flyout until the Unloaded handler removes both handlers.
        /// </summary>
        void PhoneTOCFlyout_AfterLoaded(object sender, RoutedEventArgs e)
        {
            this.UpdateUserInfo();
            FeedFetcher.StaticFeedFetchCompleted += this.FeedFetcher_FeedFetched;

            User.Current.UserInfoUpdate += this.Current_UserInfoUpdate;
        }

        /// <summary>
        /// Mirrors the subscriptions made in PhoneTOCFlyout_AfterLoaded, so a flyout that leaves
        /// the tree stops receiving updates.
        /// </summary>
        private void PhoneTOCFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            FeedFetcher.StaticFeedFetchCompleted -= this.FeedFetcher_FeedFetched;

            User.Current.UserInfoUpdate -= this.Current_UserInfoUpdate;
        }

        private void Current_UserInfoUpdate(object sender, EventArgs e)
        {
            this.UpdateUserInfo();
        }

        /// <summary>
        /// Pivot index captured when collapsing and applied once by Grid_Loaded; null means nothing
        /// is pending.
        /// </summary>
        int? pivotSelectedIndexToRestore;

        void PhoneTOCFlyout_Collapsing(object sender, EventArgs e)
        {
            this.pivotSelectedIndexToRestore = PivotControl.SelectedIndex;
        }

        void PhoneTOCFlyout_Collapsed(object sender, EventArgs e)
        {
            ResetInstance();
        }

        /// <summary>
        /// Clearing DataContext before setting it again makes the assignment a real change, so
        /// bindings are evaluated again against ViewModel even though it is the same object. An
        /// open create flyout is hidden and collapsed, so the two are not expanded together.
        /// </summary>
        void PhoneTOCFlyout_Expanding(object sender, EventArgs e)
        {
            this.DataContext = null;
            this.DataContext = this.ViewModel;

            if (PhoneCreateFlyout.Instance.IsExpanded)
            {
                PhoneCreateFlyout.Instance.Visibility = Visibility.Collapsed;
                PhoneCreateFlyout.Instance.Collapse();
            }
        }

        /// <summary>
        /// Applies the saved pivot index once and then clears it, so later loads of the grid keep
        /// whatever pivot the user selects.
        /// </summary>
        void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.pivotSelectedIndexToRestore != null)
            {
                PivotControl.SelectedIndex = this.pivotSelectedIndexToRestore.Value;
                this.pivotSelectedIndexToRestore = null;
            }
        }

        /// <summary>
        /// Rebuilds both pivots from User.Current and hands them to UpdatePivotsInternal, which
        /// reuses existing objects where it can.
        /// </summary>
        void UpdateUserInfo()
        {
            this.UserName = User.Current.Name;
            this.UserDescription = User.Current.Description;
            this.UserAvatarUrl = User.Current.ProfileImageUrl;

            ObservableCollection<PhoneFlyoutPivot> newPivots = new ObservableCollection<PhoneFlyoutPivot>();

            // First pivot: one wide cover-stories tile, then one square tile for each
            // subscription, in the order of User.Current.Subscriptions.
            PhoneFlyoutPivot pivot = new PhoneFlyoutPivot
            {
                Header = ClientStrings.Instance.Get("content_guide_sections_list_my_subscriptions_section_title"),
                ShowProfileHeader = false
            };

            // Section.Get runs twice for the same id, once for the null check and once for the
            // image; TextBottom comes from the unmuted items of that section with 4 passed to
            // ProvenanceString.
            pivot.Tiles.Add(new PhoneFlyoutTile
                {
                    Size = PhoneFlyoutTile.Sizes.Wide,
                    BackgroundImage = Section.Get("auth/fenvodex/coverstories").DisplayImage != null ? Section.Get("auth/fenvodex/coverstories").DisplayImage.DisplayUri : null,
                    BackgroundColor = PhoneFlyoutConstants.DefaultBackgroundColor,
                    TextTitle = ClientStrings.Instance.Get("cover_stories_section_name"),
                    TextBottom = Section.ProvenanceString(User.Current.UnmutedSectionItems(Section.Get("auth/fenvodex/coverstories")), 4),
                    SectionID = "auth/fenvodex/coverstories"
                });

            if (User.Current.Subscriptions != null)
            {
                foreach (Subscription subscription in User.Current.Subscriptions)
                {
                    // A private subscription gets the lock glyph. The subtitle is empty when the
                    // author name is empty or equals the title; for example, a title "Travel" by
                    // author "Travel" gives "".
                    pivot.Tiles.Add(new PhoneFlyoutTile
                    {
                        Size = PhoneFlyoutTile.Sizes.Square,
                        BackgroundImage = subscription.DisplayImage != null ? subscription.DisplayImage.DisplayUri : null,
                        BackgroundColor = PhoneFlyoutConstants.DefaultBackgroundColor,
                        IconGlyph = subscription.magazineVisibility == "private" ? FontUtils.GlyphForId("magazinelock") : null,
                        TextTitle = subscription.DisplayTitle,
                        TextSubtitle = !string.IsNullOrEmpty(subscription.authorDisplayName) && subscription.authorDisplayName != subscription.DisplayTitle ? ClientStrings.Instance.Format("section_cover_by_format", subscription.authorDisplayName) : "",
                        SectionID = subscription.remoteid
                    });
                }
            }

            newPivots.Add(pivot);

            // Second pivot: the user's own magazines, then magazines the user contributes to; only
            // this pivot shows the profile header.
            pivot = new PhoneFlyoutPivot
            {
                Header = ClientStrings.Instance.Get("content_guide_magazine_list_my_magazines_section_title"),
                ShowProfileHeader = true,
            };

            if (User.Current.Magazines != null)
            {
                foreach (Magazine magazine in User.Current.Magazines)
                {
                    pivot.Tiles.Add(new PhoneFlyoutTile
                    {
                        Size = PhoneFlyoutTile.Sizes.Square,
                        BackgroundImage = magazine.image != null ? magazine.image.DisplayUri : null,
                        BackgroundColor = PhoneFlyoutConstants.DefaultBackgroundColor,
                        IconGlyph = magazine.magazineVisibility == "private" ? FontUtils.GlyphForId("magazinelock") : null,
                        TextTitle = magazine.title,
                        SectionID = magazine.remoteid
                    });
                }
            }

            if (User.Current.ContributorMagazines != null)
            {
                foreach (Magazine magazine in User.Current.ContributorMagazines)
                {
                    // Every contributor magazine gets the co-contributor glyph, whatever its
                    // visibility.
                    pivot.Tiles.Add(new PhoneFlyoutTile
                    {
                        Size = PhoneFlyoutTile.Sizes.Square,
                        BackgroundImage = magazine.image != null ? magazine.image.DisplayUri : null,
                        BackgroundColor = PhoneFlyoutConstants.DefaultBackgroundColor,
                        IconGlyph = FontUtils.GlyphForId("magazinecocontributor"),
                        TextTitle = magazine.title,
                        SectionID = magazine.remoteid
                    });
                }
            }

            // With no owned and no contributor magazines, a single create tile is added;
            // Grid_TileClicked recognises its route and opens the create flyout instead of
            // navigating.
            if (pivot.Tiles.Count == 0)
            {
                pivot.Tiles.Add(new PhoneFlyoutTile
                {
                    Size = PhoneFlyoutTile.Sizes.Square,
                    BackgroundColor = PhoneFlyoutConstants.DefaultBackgroundColor,
                    TextTitle = ClientStrings.Instance.Get("CREATE_MAGAZINE_LIGHTBOX_TITLE"),
                    NavigateRoute = "/flip?create=1"
                });
            }

            newPivots.Add(pivot);

            this.UpdatePivotsInternal(newPivots);
        }

        /// <summary>
        /// Merges newPivots into Pivots by index. Each new tile first takes the image of a cached
        /// section whose fetcher is idle and that has an image, and grouped rows are computed. Past
        /// the end of Pivots the whole pivot is appended; otherwise the header, tiles and rows are
        /// copied into the existing objects, new ones are appended and surplus ones are removed
        /// from the end.
        /// </summary>
        void UpdatePivotsInternal(ObservableCollection<PhoneFlyoutPivot> newPivots)
        {
            for (int i = 0; i < newPivots.Count; i++)
            {
                var pivot = newPivots[i];
                foreach (var tile in pivot.Tiles)
                {
                    // Leaves the image set in UpdateUserInfo when the section is unknown, still
                    // fetching, or has no image.
                    Section section = Section.Get(tile.SectionID);
                    if (section != null && !section.FeedFetcher.IsActive && section.DisplayImage != null)
                    {
                        tile.BackgroundImage = section.DisplayImage.DisplayUri;
                    }
                }
                pivot.UserName = this.UserName;
                pivot.UserDescription = this.UserDescription;
                pivot.UserAvatarUrl = this.UserAvatarUrl;
                // Grouped rows are computed after the user fields are set, so
                // ConvertPivotToItemsSource sees the current name, description and avatar.
                pivot.GroupedRowItemsSource = VariableSizeGridListView.ConvertPivotToItemsSource(pivot);

                if (i >= this.Pivots.Count)
                {
                    this.Pivots.Add(pivot);
                }
                else
                {
                    PhoneFlyoutPivot existingPivot = this.Pivots[i];
                    existingPivot.Header = pivot.Header;
                    // Copies each field into the tile at the same index, so the existing tile
                    // objects stay in place; for example, 5 old tiles and 3 new ones leave the
                    // first 3 changed and 2 to trim.
                    for (int i2 = 0; i2 < pivot.Tiles.Count; i2++)
                    {
                        if (i2 >= existingPivot.Tiles.Count)
                        {
                            existingPivot.Tiles.Add(pivot.Tiles[i2]);
                        }
                        else
                        {
                            existingPivot.Tiles[i2].Size = pivot.Tiles[i2].Size;
                            existingPivot.Tiles[i2].BackgroundColor = pivot.Tiles[i2].BackgroundColor;
                            existingPivot.Tiles[i2].BackgroundImage = pivot.Tiles[i2].BackgroundImage;
                            existingPivot.Tiles[i2].TextTitle = pivot.Tiles[i2].TextTitle;
                            existingPivot.Tiles[i2].TextSubtitle = pivot.Tiles[i2].TextSubtitle;
                            existingPivot.Tiles[i2].TextBottom = pivot.Tiles[i2].TextBottom;
                            existingPivot.Tiles[i2].IconGlyph = pivot.Tiles[i2].IconGlyph;
                            existingPivot.Tiles[i2].NavigateRoute = pivot.Tiles[i2].NavigateRoute;
                            existingPivot.Tiles[i2].SectionID = pivot.Tiles[i2].SectionID;
                        }
                    }
                    // RemoveAt(new count) removes the element just after the kept range until the
                    // counts match; in the example above it runs twice at index 3.
                    while (existingPivot.Tiles.Count > pivot.Tiles.Count)
                    {
                        existingPivot.Tiles.RemoveAt(pivot.Tiles.Count);
                    }
                    for (int i2 = 0; i2 < pivot.GroupedRowItemsSource.Count; i2++)
                    {
                        if (i2 >= existingPivot.GroupedRowItemsSource.Count)
                        {
                            existingPivot.GroupedRowItemsSource.Add(pivot.GroupedRowItemsSource[i2]);
                        }
                        else
                        {
                            var pivotRow = pivot.GroupedRowItemsSource[i2] as PhoneFlyoutTileRow;
                            var existingPivotRow = existingPivot.GroupedRowItemsSource[i2] as PhoneFlyoutTileRow;
                            // Rows merge tile by tile only when both rows at this index are tile
                            // rows; a row of any other kind is left as it is.
                            if (pivotRow != null && existingPivotRow != null)
                            {
                                for (int j = 0; j < pivotRow.Tiles.Count; j++)
                                {
                                    if (j >= existingPivotRow.Tiles.Count)
                                    {
                                        existingPivotRow.Tiles.Add(pivotRow.Tiles[j]);
                                    }
                                    else
                                    {
                                        existingPivotRow.Tiles[j].Size = pivotRow.Tiles[j].Size;
                                        existingPivotRow.Tiles[j].BackgroundColor = pivotRow.Tiles[j].BackgroundColor;
                                        existingPivotRow.Tiles[j].BackgroundImage = pivotRow.Tiles[j].BackgroundImage;
                                        existingPivotRow.Tiles[j].TextTitle = pivotRow.Tiles[j].TextTitle;
                                        existingPivotRow.Tiles[j].TextSubtitle = pivotRow.Tiles[j].TextSubtitle;
                                        existingPivotRow.Tiles[j].TextBottom = pivotRow.Tiles[j].TextBottom;
                                        existingPivotRow.Tiles[j].IconGlyph = pivotRow.Tiles[j].IconGlyph;
                                        existingPivotRow.Tiles[j].NavigateRoute = pivotRow.Tiles[j].NavigateRoute;
                                        existingPivotRow.Tiles[j].SectionID = pivotRow.Tiles[j].SectionID;
                                    }
                                }
                                while (existingPivotRow.Tiles.Count > pivotRow.Tiles.Count)
                                {
                                    existingPivotRow.Tiles.RemoveAt(pivotRow.Tiles.Count);
                                }
                            }
                            // A profile header at this index takes the flyout's current user
                            // fields instead of being replaced.
                            var existingProfileHeader = existingPivot.GroupedRowItemsSource[i2] as PhoneFlyoutProfileHeader;
                            if (existingProfileHeader != null)
                            {
                                existingProfileHeader.UserName = this.UserName;
                                existingProfileHeader.UserDescription = this.UserDescription;
                                existingProfileHeader.UserAvatarUrl = this.UserAvatarUrl;
                            }
                        }
                    }
                    while (existingPivot.GroupedRowItemsSource.Count > pivot.GroupedRowItemsSource.Count)
                    {
                        existingPivot.GroupedRowItemsSource.RemoveAt(pivot.GroupedRowItemsSource.Count);
                    }
                }
            }
            // Drops pivots beyond the new count from the end, using the same pattern as the tile
            // trimming.
            while (this.Pivots.Count > newPivots.Count)
            {
                this.Pivots.RemoveAt(newPivots.Count);
            }
        }

        /// <summary>
        /// Ignored when the event has no section or the section has no image, so a tile never loses
        /// an image it already shows. Tiles are matched by comparing SectionID with the section's
        /// remoteid.
        /// </summary>
        private void FeedFetcher_FeedFetched(object sender, FeedFetchEventArgs e)
        {
            if (e.Section != null && e.Section.DisplayImage != null)
            {
                foreach (var pivot in this.Pivots)
                {
                    foreach (var tile in pivot.Tiles)
                    {
                        if (string.Equals(e.Section.remoteid, tile.SectionID))
                        {
                            tile.BackgroundImage = e.Section.DisplayImage != null ? e.Section.DisplayImage.DisplayUri : null;
                        }
                    }
                    // Grouped rows are walked as well as the flat Tiles list, so a tile reached
                    // only through a row also gets the new image.
                    foreach (var baseModel in pivot.GroupedRowItemsSource)
                    {
                        var tileRow = baseModel as PhoneFlyoutTileRow;
                        if (tileRow != null)
                        {
                            foreach (var tile in tileRow.Tiles)
                            {
                                if (string.Equals(e.Section.remoteid, tile.SectionID))
                                {
                                    tile.BackgroundImage = e.Section.DisplayImage != null ? e.Section.DisplayImage.DisplayUri : null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SectionID wins when native section pages are enabled. Otherwise the tile's route is
        /// used, and a tile with only a SectionID then does nothing.
        /// </summary>
        void Grid_TileClicked(object sender, VariableSizeGridListViewTileClickedEventArgs e)
        {
            if (e.Tile != null)
            {
                if (!string.IsNullOrEmpty(e.Tile.SectionID) && LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
                {
                    Collapse();
                    App.NavigateToSectionPageIfNeeded(e.Tile.SectionID);
                }
                else if (!string.IsNullOrEmpty(e.Tile.NavigateRoute))
                {
                    // The create route opens the create flyout on this flyout's AbsoluteCanvas and
                    // leaves this flyout expanded; GoBack then closes the create flyout first.
                    if (e.Tile.NavigateRoute.IndexOf("/flip?create=1") != -1)
                    {
                        PhoneCreateFlyout.Instance.AttachToParent(this.AbsoluteCanvas);
                        PhoneCreateFlyout.Instance.Visibility = Visibility.Visible;
                        PhoneCreateFlyout.Instance.Expand();
                    }
                    else
                    {
                        this.CollapseAndNavigateWebApp(e.Tile.NavigateRoute);
                    }
                }
            }
        }

        /// <summary>
        /// Collapses before navigating to the current user's profile section.
        /// </summary>
        void Grid_ProfileClicked(object sender, EventArgs e)
        {
            this.Collapse();
            App.NavigateToSectionPageIfNeeded(Section.RemoteIdForUserProfile(User.Current.Id));
        }

        void Grid_NotificationsClicked(object sender, EventArgs e)
        {
            this.Collapse();
            App.NavigateToSectionPageIfNeeded("auth/fenvodex/curator/notifications");
        }

        /// <summary>
        /// Navigates to settings without collapsing the flyout, unlike the profile and
        /// notifications handlers.
        /// </summary>
        void Grid_SettingsClicked(object sender, EventArgs e)
        {
            App.NavigateToPageIfNeeded(typeof(SettingsListPage));
        }

        /// <summary>
        /// Back closes only the topmost layer: the create flyout when it is open, otherwise this
        /// flyout.
        /// </summary>
        public void GoBack()
        {
            if (PhoneCreateFlyout.Instance.IsExpanded)
            {
                PhoneCreateFlyout.Instance.Collapse();
            }
            else
            {
                this.Collapse();
            }
        }
    }

    /// <summary>
    /// The static width-based values are computed once, when the class is first used, from the
    /// visible bounds of the current view at that moment; a later change in window size does not
    /// change them.
    /// </summary>
    public class PhoneFlyoutConstants
    {
        public static int TileUnitCount = 4;
        public static double TileMargin = 0;
        public static double FlyoutExpandedPeekDistance = 0;
        /// <summary>
        /// With a visible width of 400 and peek and margin at 0: (400 - 0 - 0 * 2 + 3) / 4 =
        /// 100.75.
        /// </summary>
        public static double TileUnitWidthHeight = (ApplicationView.GetForCurrentView().VisibleBounds.Width - FlyoutExpandedPeekDistance - (TileMargin * (TileUnitCount - 2)) + 3) / TileUnitCount;
        public static int MagazineCountPerRow = 3;
        /// <summary>
        /// With a width of 400: floor((400 - 60) / 3) - 1 = floor(113.33) - 1 = 112.
        /// </summary>
        public static double MagazineWidthHeight = Math.Floor((ApplicationView.GetForCurrentView().VisibleBounds.Width - 60) / MagazineCountPerRow) - 1;
        /// <summary>
        /// With a width of 400 this gives 280.
        /// </summary>
        public static double ServicesListWidth = ApplicationView.GetForCurrentView().VisibleBounds.Width - 120;
        /// <summary>
        /// Fully opaque dark grey used as the background of every tile built above.
        /// </summary>
        public static readonly Windows.UI.Color DefaultBackgroundColor = Windows.UI.Color.FromArgb(0xFF, 0x22, 0x22, 0x22);

        /// <summary>
        /// Maps a lowercase service key to a hex colour string; the keys are case-sensitive, so a
        /// lookup must match them exactly.
        /// </summary>
        public static Dictionary<string, string> ServiceColors = new Dictionary<string, string>()
        {
            { "facebook", "#3B5998" },
            { "googleplus", "#D34836" },
            { "linkedin", "#0075a8" },
            { "tumblr", "#395975" },
            { "twitter", "#0D83CA" },
            { "weibo", "#E89112" },
            { "renren", "#025FAD" },
        };
    }
}
