using System;
using Fenvodex.Data;

namespace Fenvodex.Models.SimpleNews.Social
{
    /// <summary>
    /// A reader's comment. NewsCommentStore keeps these in a JSON file per article.
    /// </summary>
    public class Comment : Highlight
    {
        public string avatar;
        public double dateCreatedInSeconds;
        public double dateUpdatedInSeconds;
        /// <summary>
        /// Comments are public unless set otherwise.
        /// </summary>
        public bool isPublic = true;
    }

    public class NewsItem
    {
        public string title;
        public string contentURL;
        public string itemType; // the type of content of the item
        public string content; // string which contains all of the item's content
        public Byte[] idBytes;
        public string remoteid; // updated by the providers
        public string dateCreated; // the RFC1123 time zone-tagged string for when the item was created
        public string service; // SimpleNews uses this for section title
    }

    /// <summary>
    /// What a reader marks on an article: the article it belongs to, who made it and the address it points at.
    /// </summary>
    public class Highlight
    {
        public string itemid; // the remote id of the article
        public string from; // "u." + the user name of its author
        /// <summary>
        /// Comments are matched on this when deleted.
        /// </summary>
        public string sourceURL;
        public string text;
    }

    /// <summary>
    /// An article of a news feed, as a bookmark is made from it.
    /// </summary>
    public class FeedItem
    {
        public string id;
        public string contentURL;
        public string sourceURL;
        public string authorUsername;
        public string authorDisplayName;
        public string itemTitle;
        public string itemImage; // the URL of the article's image
    }

    /// <summary>
    /// A saved article, stored in the JSON file of bookmarks of its section and category.
    /// </summary>
    public class NewsBookmark
    {
        /// <summary>
        /// Copied from FeedItem.id.
        /// </summary>
        public string articleId;
        public string contentURL;
        /// <summary>
        /// NewsBookmarkStore uses this as the key for duplicates and deletion.
        /// </summary>
        public string sourceURL;
        public string authorUsername;
        public string authorDisplayName;
        public string itemTitle;
        public string itemImageURL;
        public string dateCreated; // the RFC1123 time the bookmark was made
    }
}
