/*
 * Describes one linked account service entry, and provides the service key constants plus a lookup
 * from a key to its user-facing name. Subscription builds a record from a Service by taking its
 * remoteid, key and profile image, and it also uses the fenvodex key as a default service.
 */
using Fenvodex.Utils;
using Fenvodex.Models;

namespace Fenvodex.Models
{
    // Services for our accounts/oabindings routes
    public class Service
    {
        /// <summary>
        /// Service keys as they appear in service fields; DisplayNameForService maps most of them
        /// to a display name.
        /// </summary>
        public class Name
        {
            public const string Facebook = "facebook";
            public const string FinancialTimes = "ft";
            public const string FiveHundrenPx = "fivehundredpx";
            public const string Flickr = "flickr";
            public const string Fenvodex = "fenvodex";
            public const string Flipsearch = "flipsearch";
            public const string GoogleReader = "googlereader";
            public const string GooglePlus = "googleplus";
            public const string Instagram = "instagram";
            public const string LinkedIn = "linkedin";
            public const string NewYorkTimes = "nytimes";
            public const string Renren = "renren";
            public const string Soundcloud = "soundcloud";
            public const string TCWeibo = "tcweibo";
            public const string Tumblr = "tumblr";
            public const string Twitter = "twitter";
            public const string Weibo = "weibo";
            public const string YouTube = "youtube";
            public const string Contacts = "contacts";
        }
        /// <summary>
        /// Maps each known key to a fixed display name. Any other value, including the flipsearch
        /// and contacts keys (which have no case) and null, is returned unchanged.
        /// </summary>
        public static string DisplayNameForService(string serviceName)
        {
            switch (serviceName)
            {
                case "facebook":
                    return "Facebook";
                case "ft":
                    return "Financial Times";
                case "fivehundredpx":
                    return "500px";
                case "flickr":
                    return "Flickr";
                case "fenvodex":
                    return "Fenvodex";
                case "googlereader":
                    return "Google Reader";
                case "googleplus":
                    return "Google Plus";
                case "instagram":
                    return "Instagram";
                case "linkedin":
                    return "LinkedIn";
                case "nytimes":
                    return "The New York Times";
                case "renren":
                    return "Renren";
                case "soundcloud":
                    return "SoundCloud";
                case "tcweibo":
                    return "Tencent Weibo";
                case "tumblr":
                    return "Tumblr";
                case "twitter":
                    return "Twitter";
                case "weibo":
                    return "Sina Weibo";
                case "youtube":
                    return "YouTube";
                default:
                    return serviceName;
            }
        }
        #region instance properties

        public string service { get; set; }
        public string userid { get; set; }
        public string screenname { get; set; }
        public string description { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Subscription(Service) removes "auth/" from this id to form the subscription's remoteid.
        /// </summary>
        public string remoteid { get; set; }
        public string unreadRemoteid { get; set; }
        public string profileURL { get; set; }
        public string subsectionPageKey { get; set; }
        /// <summary>
        /// Copied into Subscription.profileImage, which DisplayImage uses only after the tile,
        /// brick and main images.
        /// </summary>
        public Image profileImage { get; set; }

        #endregion instance properties
    }
}
