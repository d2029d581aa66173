/*
 * Carries the clicked content guide tile to handlers of a tile-click event.
 */
using System;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideListViewTileClickedEventArgs : EventArgs
    {
        public ContentGuideSectionTile Tile;

        public ContentGuideListViewTileClickedEventArgs(ContentGuideSectionTile tile)
        {
            Tile = tile;
        }
    }
}
