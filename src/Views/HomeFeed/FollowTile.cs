/*
 * Follow tile models: an image tile carrying follow state, button visibility, user and service
 * identifiers, link and feed types and an image, plus a group that starts with an empty observable
 * tile list. None of the tile's own properties raises a change notification.
 */
using Fenvodex.Models;

namespace Fenvodex.Views.HomeFeed
{
    public class FollowTile : BaseImageTile
    {
        public bool IsFollowing { get; set; }
        public bool ShowFollowButton { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string Service { get; set; }
        public string UserId { get; set; }
        public string LinkType { get; set; }
        public string FeedType { get; set; }
        public Image Image { get; set; }
    }

    public class FollowTileGroup : BaseTileGroup
    {
        public FollowTileGroup()
        {
            Tiles = new System.Collections.ObjectModel.ObservableCollection<FollowTile>();
        }

        public System.Collections.ObjectModel.ObservableCollection<FollowTile> Tiles { get; set; }
    }
}
