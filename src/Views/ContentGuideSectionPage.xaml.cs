/*
 * Shows the sections of one content guide group as tiles, arranged under subheadings and in rows.
 * The group id arrives as the navigation parameter in OnNavigatedToInternal and is kept in
 * _gourpId. When the page loads, UpdateContentGuideSections scans ContentGuide.Instance.Sections
 * for the group with that id, puts its title in the header and turns each section that has a
 * remote id into a ContentGuideSectionTile. Tiles are gathered into ContentGuideSectionTileGroup
 * entries keyed by subhead, each holding rows sized by the section's per-row count, and the result
 * is handed to ContentGuideList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Fenvodex.Models;
using Fenvodex.Views.HomeFeed;
using System.Collections.ObjectModel;
using Fenvodex.Utils;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Common;
using Fenvodex.Static;

namespace Fenvodex.Views
{
    public sealed partial class ContentGuideSectionPage : BasePage
    {
        /// <summary>
        /// A string navigation parameter sets this value, and a non-string parameter sets it to
        /// null; a null parameter leaves the previous value in place. When the value is null,
        /// string.Equals matches only a group whose groupid is also null.
        /// </summary>
        private string _gourpId;

        public ContentGuideSectionPage()
        {
            this.InitializeComponent();
            this.Loaded += ContentGuideSectionPage_Loaded;
            this.Unloaded += ContentGuideSectionPage_Unloaded;
        }

        private void ContentGuideSectionPage_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateContentGuideSections();
        }
        private void ContentGuideSectionPage_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            if (e != null && e.Parameter != null)
            {
                _gourpId = e.Parameter as string;
            }
        }
        private void UpdateContentGuideSections()
        {
            IList<ContentGuideSectionGroup> contentGuideSections = ContentGuide.Instance.Sections;
            if (contentGuideSections == null || contentGuideSections.Count == 0)
            {
                Logger.Warn("Can't update ContentGuideSectionPage since no content guide sections exist.");
                return;
            }
            // Built fresh on every load and passed to the list at the end; when no group matches,
            // the list receives an empty collection.
            ObservableCollection<ContentGuideSectionTileGroup> groups = new ObservableCollection<ContentGuideSectionTileGroup>();
            foreach (ContentGuideSectionGroup group in contentGuideSections)
            {
                    // A failure while reading a group is logged and skips the rest of that group,
                    // while the other groups are still scanned.
                    try {
                    IList<ContentGuideSection> subSections = group.sections;
                    if (subSections != null)
                    {
                        if(string.Equals(group.groupid,_gourpId))
                        {
                             this.HeaderText.Text = group.title;
                            foreach (ContentGuideSection section in subSections)
                            {
                                try {
                                    // Sections with a null remote id get no tile, because the id
                                    // is needed below to look up the user's subscription.
                                    if (section.remoteid != null)
                                    {
                                        // A missing brick, or a brick without perRow, gives one
                                        // tile per row; for example, brick.perRow = 3 gives 3.
                                        var perRow = section.brick == null || !section.brick.perRow.HasValue ? 1 : section.brick.perRow.Value;
                                        // With a brick, the brick image is used when it is
                                        // non-empty, and the title shows only if showTitle is
                                        // true. Without a brick, the section image and title are
                                        // used and the tile gets a follow button. The tile is
                                        // marked as following when the user has a subscription for
                                        // the remote id.
                                        var tile = new ContentGuideSectionTile
                                        {
                                            DisplayImageUri = ConvertUtils.UriFromString(section.brick != null && !string.IsNullOrEmpty(section.brick.imageURL) ? section.brick.imageURL : section.imageURL),
                                            DisplayTitle = section.brick == null ? section.title : (section.brick.showTitle.HasValue && section.brick.showTitle.Value) ? section.title : string.Empty,
                                            DisplayDescription = section.description,
                                            PerRow = perRow,
                                            Type = section.brick != null ? ContentGuideSectionTile.ItemType.WithBrick : ContentGuideSectionTile.ItemType.WithFollowButton,
                                            IsFollowing = User.Current.GetUserSubscription(section.remoteid) != null,
                                            RemoteID = section.remoteid,
                                            Title = section.title,
                                            Description = section.description,
                                            ImageURL = section.imageURL,
                                        };
                                        // Null and empty subheads both map to the empty string, so
                                        // those sections share one untitled group; groups keep the
                                        // order in which their subheads first appear.
                                        var existingGroup = groups.FirstOrDefault(existing =>
                                            {
                                                return string.Equals( string.IsNullOrEmpty(section.subhead) ? string.Empty : section.subhead ,existing.DisplayTitle);
                                            });
                                        if (existingGroup != null)
                                        {
                                            bool existingRow = false;
                                            // A tile joins the first row that has room and the
                                            // same perRow. For example, take perRow values 2, 2,
                                            // 3, 2 under one subhead. A starts a 2-row and B fills
                                            // it. C finds that row full and starts a 3-row. D
                                            // finds the 2-row full and the 3-row mismatched, so it
                                            // starts a new 2-row.
                                            foreach (var row in existingGroup.Rows)
                                            {
                                               
                                                    if (row.Tiles.Count < row.PerRow&&row.PerRow==perRow)
                                                    {
                                                        existingRow = true;
                                                        row.Tiles.Add(tile);
                                                        break;
                                                    }
                                                
                                            }
                                            if (!existingRow)
                                            {
                                                var groupRow = new ContentGuideSectionTileRow
                                                {
                                                     PerRow=perRow,
                                                };
                                                groupRow.Tiles.Add(tile);
                                                existingGroup.Rows.Add(groupRow);
                                            }
                                        }
                                        else
                                        {
                                            var groupInfo = new ContentGuideSectionTileGroup
                                            {
                                                DisplayTitle = string.IsNullOrEmpty(section.subhead) ? string.Empty : section.subhead,
                                            };

                                            var groupRow = new ContentGuideSectionTileRow
                                            {
                                                PerRow = perRow,
                                            };
                                            groupRow.Tiles.Add(tile);

                                            groupInfo.Rows.Add(groupRow);
                                            groups.Add(groupInfo);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The failing section is logged and skipped, and later
                                    // sections of the group are still added.
                                    Logger.Warn("Skipping SearchView content guide tile {0} due to exception: {1}", section, ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Skipping SeachView content guide category to exception: {0}", ex);
                }
            }
            // The list receives the groups only after every section has been processed.
            ContentGuideList.SetContentGuideSource(groups);
        }
    }
}
