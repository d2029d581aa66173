/*
 * A row of topic picker tiles that starts empty, ready to be filled before it is bound.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;
using Windows.Foundation;
using Windows.UI.ViewManagement;

namespace Fenvodex.Views.HomeFeed
{
    public class TopicPickerTileRow : BaseModel
    {
        public ObservableCollection<TopicPickerTile> Tiles { get; set; }

        public TopicPickerTileRow()
        {
            Tiles = new ObservableCollection<TopicPickerTile>();
        }
    }
}
