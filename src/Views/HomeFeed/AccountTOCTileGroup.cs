/*
 * Tile group whose constructor creates an empty observable collection of account tiles, so callers
 * can add tiles to it directly.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;

namespace Fenvodex.Views.HomeFeed
{
    public class AccountTOCTileGroup : BaseTileGroup
    {
        public AccountTOCTileGroup()
        {
            Tiles = new ObservableCollection<AccountTOCTile>();
        }

        public ObservableCollection<AccountTOCTile> Tiles { get; set; }
    }
}
