using System;
using Fenvodex.Data;

namespace Fenvodex.Models.SimpleNews.Social
{
    public class Comment : Highlight
    {
        public string avatar;
        public double dateCreatedInSeconds;
        public double dateUpdatedInSeconds;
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
}
