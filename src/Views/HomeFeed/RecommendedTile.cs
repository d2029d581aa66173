/*
 * Recommended-content models: an image tile that displays as a magazine, topic or follow item and
 * carries author, service and image data, and a group holding an observable tile list and a title
 * color that raises a change notification when it changes.
 */
using Fenvodex.Models;
using Windows.UI;

namespace Fenvodex.Views.HomeFeed
{
    public class RecommendedTile : BaseImageTile
    {
        public enum ItemType
        {
            Magazine,
            Topic,
            Follow
        }

        public ItemType DisplayType { get; set; }
        public bool IsFollowing { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Service { get; set; }
        public string FeedType { get; set; }
        public string AuthorUserName { get; set; }
        public string AuthorDisplayName { get; set; }
        public string UserID { get; set; }
        public Image Image { get; set; }
        public Image Brick { get; set; }
        public Image AuthorImage { get; set; }
    }

    public class RecommendedTileGroup : BaseTileGroup
    {
        /// <summary>
        /// Opaque mid gray (alpha 255, each channel 136); the constructor does not apply it, so
        /// TitleColor stays the default Color, with every channel zero, until it is assigned.
        /// </summary>
        public readonly static Color DefaultTitleColor = Color.FromArgb(255, 136, 136, 136);
        private Color _titleColor;

        public RecommendedTileGroup()
        {
            Tiles = new System.Collections.ObjectModel.ObservableCollection<RecommendedTile>();
        }

        public System.Collections.ObjectModel.ObservableCollection<RecommendedTile> Tiles { get; set; }

        public Color TitleColor
        {
            get { return _titleColor; }
            set
            {
                // Color equality compares all four channels, so only a real color change notifies.
                if (_titleColor != value)
                {
                    _titleColor = value;
                    NotifyPropertyChanged("TitleColor");
                }
            }
        }
    }
}
