/*
 * Lists the content guide's category groups as tiles and opens a category when one is clicked.
 * When the page loads, the shared ContentGuide.Instance sections are read, and each group except
 * the one whose groupid equals ContentGuideListView.kContentGuideSimplifiedGroupIdentifier becomes
 * a ContentGuideCategoryTile in the observable Tiles collection. Clicking a tile navigates to
 * ContentGuideSectionPage with the tile's GroupId as the navigation parameter, and that page uses
 * it to pick the group it shows.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Fenvodex.Models;
using Fenvodex.Views.HomeFeed;
using System.Collections.ObjectModel;
using Fenvodex.Utils;
using Fenvodex.Common;
using Fenvodex.Static;

namespace Fenvodex.Views
{
    public sealed partial class ContentGuidePage : BasePage
    {
        /// <summary>
        /// Created in the constructor before InitializeComponent, so it is never null; because it
        /// is observable, tiles added after load raise change notifications.
        /// </summary>
        public ObservableCollection<ContentGuideCategoryTile> Tiles { get; private set; }
        public ContentGuidePage()
        {
            Tiles = new ObservableCollection<ContentGuideCategoryTile>();
            this.InitializeComponent();
            this.Loaded += ContentGuidePage_Loaded;
            this.Unloaded += ContentGuidePage_Unloaded;
        }
        private void ContentGuidePage_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateContentGuide();
        }
        private void ContentGuidePage_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        private void UpdateContentGuide()
        {
            IList<ContentGuideSectionGroup> contentGuideSections = ContentGuide.Instance.Sections;
            if (contentGuideSections == null || contentGuideSections.Count == 0)
            {
                Logger.Warn("Can't update ContentGuidePage since no content guide sections exist.");
                return;
            }
            foreach (var categoryGroup in contentGuideSections)
            {
                // string.Equals compares ordinally and case-sensitively; only the simplified group
                // is left out, and every other group, including one with a null groupid, gets a
                // tile.
                if(!string.Equals(categoryGroup.groupid,ContentGuideListView.kContentGuideSimplifiedGroupIdentifier))
                    Tiles.Add(new ContentGuideCategoryTile
                    {
                        DisplayTitle = categoryGroup.title,
                        DisplayDescription = categoryGroup.description,
                        GroupId = categoryGroup.groupid,
                    });
            }
        }
        private void ContentGuideList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A clicked item that is not a ContentGuideCategoryTile makes the as-cast yield null,
            // and the click is ignored.
            ContentGuideCategoryTile contentGuideCategoryTile = e.ClickedItem as ContentGuideCategoryTile;
            if (contentGuideCategoryTile != null)
            {
                App.NavigateToPageIfNeeded(typeof(ContentGuideSectionPage), contentGuideCategoryTile.GroupId);
            }
        }
    }
}
