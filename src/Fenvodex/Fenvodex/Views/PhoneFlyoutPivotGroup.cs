/*
 * A List of tiles with a header, used as one group. It exposes the same square grid unit and
 * left-only margin as a pivot page. Being a plain List, it raises no collection change
 * notifications.
 */
using Fenvodex.Models;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutTileGroup : List<PhoneFlyoutTile>
    {
        public string Header { get; set; }
        public double ColWidth { get { return PhoneFlyoutConstants.TileUnitWidthHeight; } }
        public double RowHeight { get { return PhoneFlyoutConstants.TileUnitWidthHeight; } }
        public Thickness GridMargin { get { return new Thickness(PhoneFlyoutConstants.TileMargin, 0, 0, 0); } }
    }
}
