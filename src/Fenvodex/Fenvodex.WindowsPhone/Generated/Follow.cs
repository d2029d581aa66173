/*
 * Builds a follow record from one of three sources: a section's author data, a follow tile or a
 * recommended tile. Each constructor copies the matching fields across without checks, and the
 * parameterless one leaves every field null or false.
 */
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Models
{
    public class Follow
    {
        public string type { get; set; }
        public string service { get; set; }
        public string title { get; set; }
        public string remoteid { get; set; }
        public string linkType { get; set; }
        public string username { get; set; }
        public string userID { get; set; }
        public Image image { get; set; }
        /// <summary>
        /// No constructor here sets isFollowingAuthor, subhead or algorithm, so they keep their
        /// defaults unless assigned later.
        /// </summary>
        public bool isFollowingAuthor { get; set; }
        public string feedType { get; set; }
        public string description { get; set; }
        public string subhead { get; set; }
        public string algorithm { get; set; }

        public Follow()
        {

        }


        /// <summary>
        /// Takes the section's author fields rather than its own title or description, and fixes
        /// type to "author" and linkType to "user".
        /// </summary>
        public Follow(Section section)
        {
            this.type = "author";
            this.service = section.service;
            this.title = section.authorDisplayName;
            this.remoteid = section.remoteid;
            this.username = section.authorUsername;
            this.userID = section.userid;
            this.image = section.authorImage;
            this.feedType = section.feedType;
            this.description = section.authorDescription;
            this.linkType = "user";
        }

        public Follow(FollowTile follow)
        {
            this.type = follow.Type;
            this.service = follow.Service;
            this.title = follow.Title;
            this.remoteid = follow.RemoteID;
            this.username = follow.UserName;
            this.userID = follow.UserId;
            this.image = follow.Image;
            this.feedType = follow.FeedType;
            this.description = follow.Description;
            this.linkType = follow.LinkType;
        }

        /// <summary>
        /// Unlike the FollowTile constructor, this one does not copy linkType, which stays null,
        /// and it takes username from the tile's author user name.
        /// </summary>
        public Follow(RecommendedTile follow)
        {
            this.type = follow.Type;
            this.service = follow.Service;
            this.title = follow.Title;
            this.remoteid = follow.RemoteID;
            this.username = follow.AuthorUserName;
            this.userID = follow.UserID;
            this.image = follow.Image;
            this.feedType = follow.FeedType;
            this.description = follow.Description;
        }

        
    }
}
