/*
 * User magazine models: an image tile whose icon glyph raises a change notification when it
 * changes, plus plain follow, title, description, feed type, author and image properties, and a
 * group that starts with an empty observable tile list.
 */
using Fenvodex.Models;

namespace Fenvodex.Views.HomeFeed
{
    public class UserMagazineTile : BaseImageTile
    {
        private string _iconGlyph;
        public string IconGlyph
        {
            get { return _iconGlyph; }
            set 
            {
                if (_iconGlyph != value)
                {
                    _iconGlyph = value;
                    NotifyPropertyChanged("IconGlyph");
                } 
            }
        }

        public bool IsFollowing { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string FeedType { get; set; }
        public string AuthorDisplayName { get; set; }
        public Image Image { get; set; }
        public Image AuthorImage { get; set; }
    }

    public class UserMagazineTileGroup : BaseTileGroup
    {
        public UserMagazineTileGroup()
        {
            Tiles = new System.Collections.ObjectModel.ObservableCollection<UserMagazineTile>();
        }

        public System.Collections.ObjectModel.ObservableCollection<UserMagazineTile> Tiles { get; set; }
    }
}
