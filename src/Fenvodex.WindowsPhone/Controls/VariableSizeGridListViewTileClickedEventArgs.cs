/*
 * Carries the tapped tile model out of VariableSizeGridListView's TileClicked event.
 */
using System;
using Fenvodex.Views;

namespace Fenvodex.Controls
{
    public class VariableSizeGridListViewTileClickedEventArgs : EventArgs
    {
        public PhoneFlyoutTile Tile;

        public VariableSizeGridListViewTileClickedEventArgs(PhoneFlyoutTile tile)
        {
            Tile = tile;
        }
    }
}
