/*
 * A TopicPickerTile holds one topic's display data, and TopicPickerTileRow groups tiles into an
 * observable collection. TopicListView fills in SectionTitle, Title, FeedType and Brick.
 */
using System.Collections.ObjectModel;
using Fenvodex.Models;

namespace Fenvodex.Views.HomeFeed
{
    public class TopicPickerTileRow
    {
        public ObservableCollection<TopicPickerTile> Tiles { get; set; }
    }

    public class TopicPickerTile
    {
        /// <summary>
        /// IsSelected starts false.
        /// </summary>
        public bool IsSelected { get; set; }
        public string SectionTitle { get; set; }
        public string Title { get; set; }
        public string FeedType { get; set; }
        public Image Brick { get; set; }
        public double EstimatedWidth { get; private set; }
    }
}
