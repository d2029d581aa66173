/*
 * Image tile carrying an account section's title, description, follow flags, service, page key and
 * image; these plain properties raise no change notifications.
 */
using Fenvodex.Models;

namespace Fenvodex.Views.HomeFeed
{
    public class AccountSectionTile : BaseImageTile
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsFollowing { get; set; }
        public bool ShowFollowButton { get; set; }
        public string Service { get; set; }
        public string PageKey { get; set; }
        public Image Image { get; set; }
    }
}
