/*
 * One row of content-guide section tiles that starts empty and stores a PerRow count; nothing here
 * keeps that count in step with each tile's own PerRow.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;
using Windows.UI.ViewManagement;
using Windows.Foundation;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideSectionTileRow : BaseModel
    {
        public ContentGuideSectionTileRow()
        {
            Tiles = new ObservableCollection<ContentGuideSectionTile>();
        }

        public ObservableCollection<ContentGuideSectionTile> Tiles { get; set; }

        public int PerRow
        { get; set; }
    }
}
