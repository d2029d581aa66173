/*
 * Tile group holding an observable list of rows of content-guide section tiles, created empty by
 * the constructor so rows can be added immediately.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideSectionTileGroup : BaseTileGroup
    {
        public ContentGuideSectionTileGroup()
        {
            Rows = new ObservableCollection<ContentGuideSectionTileRow>();
        }

        public ObservableCollection<ContentGuideSectionTileRow> Rows { get; set; }
    }
}
