/*
 * Models a content feed section that is identified by its remote id. A process-wide cache makes
 * Get hand out one shared instance per id until ClearCache runs, and ClearCache also runs when the
 * current user changes. Each instance hooks the inappropriate-content reporter in its constructor
 * and drops reported items from its own Items. Items, the FeedFetcher and the sidebar groups are
 * created lazily, and a fetch of new items resets the cached display image. DisplayName and
 * DisplayImage walk fallback chains over the section's fields, the current user's magazines and
 * subscriptions, and the loaded items, while static helpers build and parse profile and search
 * remote ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fenvodex.Data;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System.Net;
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Models
{
    public class Section : BaseModel
    {
        /// <summary>
        /// Group id prefixes that GetSideBarGroup and ShouldShowSideBarGroup match against the
        /// start of each sidebar group's groupId.
        /// </summary>
        public class SideBarGroupType
        {
            public const string Magazines = "magazines";
            public const string Contributor = "contributor";
            public const string RecommendedTopicMagazines = "RecommendedTopicMagazines";
            public const string RecommendedTopics = "RecommendedTopics";
            public const string SuggestedFollows = "SuggestedFollows";
            public const string StaffPicks = "StaffPicks";
        }

        #region static fields

        /// <summary>
        /// Remote ids and id prefixes that IsCoverStories, IsNotifications, DisplayName and the
        /// RemoteIdFor helpers compare against or build on; the '%2F' in some prefixes is a
        /// URL-encoded slash kept literally in the id.
        /// </summary>
        public const string kCoverStoriesRemoteId = "auth/fenvodex/coverstories";
        public const string kNotificationsRemoteId = "auth/fenvodex/curator/notifications";
        public const string kSharedWithYouRemoteId = "auth/fenvodex/curator/magazine/sharedwithyou";
        public const string kSearchRemoteIdPrefix = "flipsearch/article/";
        public const string kTopicRemoteIdPrefix = "fenvodex/topic%2F";
        public const string kUserProfileRemoteIdPrefix = "auth/fenvodex/user%2F";
        public const string kUserProfileRemoteIdPrefixShort = "fenvodex/user%2F";

        /// <summary>
        /// DisplayName treats a section carrying this title from a service other than fenvodex as
        /// unnamed, and looks for a linked title among its items instead.
        /// </summary>
        public const string kDefaultSectionTitle = @"Fenvodex section";

        /// <summary>
        /// One Section per remote id; it is filled only by Get and emptied by ClearCache.
        /// </summary>
        static Dictionary<string, Section> cachedSections = new Dictionary<string, Section>();

        #endregion static fields

        #region static properties

        /// <summary>
        /// Returns the shared instance for remoteId, creating and caching an empty section the
        /// first time, so repeated calls with the same id return the same object; null or empty ids
        /// return null and are never cached.
        /// </summary>
        public static Section Get(string remoteId)
        {
            if (string.IsNullOrEmpty(remoteId))
            {
                return null;
            }
            else
            {
                if (!cachedSections.ContainsKey(remoteId))
                {
                    // Creating the section here also attaches it to the content reporter through
                    // the instance constructor.
                    cachedSections[remoteId] = new Section() { remoteid = remoteId };
                }
                return cachedSections[remoteId];
            }
        }

        /// <summary>
        /// Empties each cached section's Items and detaches its reporter handler before dropping
        /// the cache, so a caller still holding an old instance sees no items and that instance no
        /// longer reacts to reports; the next Get for the id builds a fresh section.
        /// </summary>
        public static void ClearCache()
        {
            foreach (var section in cachedSections.Values)
            {
                if (section.Items.Count > 0)
                {
                    Logger.Debug("Clearing {0} items for section {1}", section.Items.Count, section.remoteid);
                }
                section.Items.Clear();
                InappropriateContentReporter.Instance.ContentReported -= section.Instance_ContentReported;
            }
            cachedSections.Clear();
        }

        #endregion static properties

        #region Static methods

        /// <summary>
        /// Runs once, on the first use of the Section type, and hooks the current user's change
        /// event so later user changes empty the cache.
        /// </summary>
        static Section()
        {
            User.Current.UserChanged += Current_UserChanged;
        }

        static void Current_UserChanged(object sender, EventArgs e)
        {
            // user profile data is scoped to the current user, so
            // it must be refetched if there's a change to the current user
            ClearCache();
        }

        /// <summary>
        /// Builds a "from ..." attribution line from the distinct, non-empty author display names
        /// of the items' attribution items, in first-seen order. For example, authors A, B and C
        /// with maxNames 4 give the localized 'from' text, then "A, B ", then C placed by the 'and'
        /// format string; five authors with maxNames 4 keep A to D and append the 'more' text. With
        /// no authors the result is an empty string.
        /// </summary>
        public static string ProvenanceString(IList<Item> items, int maxNames = 4)
        {
            string provenance = "";
            List<string> secondaryAuthors = new List<string>();
            foreach (Item item in items)
            {
                // Duplicates are detected with List.IndexOf, which compares case-sensitively, so
                // two spellings that differ only in case count as two authors.
                if (item.AttributionItem != null && !string.IsNullOrEmpty(item.AttributionItem.authorDisplayName) && secondaryAuthors.IndexOf(item.AttributionItem.authorDisplayName) == -1)
                {
                    secondaryAuthors.Add(item.AttributionItem.authorDisplayName);
                }
            }

            if (secondaryAuthors.Count == 1)
            {
                provenance = string.Format("{0} {1}", ClientStrings.Instance.Get("from"), secondaryAuthors[0]);
            }
            else if (secondaryAuthors.Count > 1 && secondaryAuthors.Count <= maxNames)
            {
                // All names but the last are joined with commas; the last one is inserted through
                // the localized 'and' format string.
                provenance = string.Format("{0} {1} ", ClientStrings.Instance.Get("from"), string.Join(", ", secondaryAuthors.GetRange(0, secondaryAuthors.Count - 1)));
                provenance += string.Format(ClientStrings.Instance.Get("cover_stories_provenance_and_format"), secondaryAuthors[secondaryAuthors.Count - 1]);
            }
            else if (secondaryAuthors.Count > maxNames)
            {
                // Keeps only the first maxNames names; the localized 'more' text stands in for the
                // rest.
                secondaryAuthors.RemoveRange(maxNames, secondaryAuthors.Count - maxNames);
                provenance = string.Format("{0} {1} {2}", ClientStrings.Instance.Get("from"), string.Join(", ", secondaryAuthors), ClientStrings.Instance.Get("cover_stories_provenance_and_more"));
            }
            return provenance;
        }

        /// <summary>
        /// Example: 42 gives the profile prefix followed by 42, that is "auth/fenvodex/user%2F42".
        /// </summary>
        public static string RemoteIdForUserProfile(int userId)
        {
            return string.Format("{0}{1}", kUserProfileRemoteIdPrefix, userId);
        }

        /// <summary>
        /// Inserts userId as given, without encoding; a null userId gives just the prefix, because
        /// string.Format writes null as empty.
        /// </summary>
        public static string RemoteIdForUserProfile(string userId)
        {
            return string.Format("{0}{1}", kUserProfileRemoteIdPrefix, userId);
        }

        /// <summary>
        /// URL-encodes the query so it fits in one id segment; for example "cats &amp; dogs"
        /// becomes "flipsearch/article/cats+%26+dogs".
        /// </summary>
        public static string RemoteIdForSearchQuery(string query)
        {
            return string.Format("{0}{1}", kSearchRemoteIdPrefix, WebUtility.UrlEncode(query));
        }

        /// <summary>
        /// Inverse of RemoteIdForSearchQuery: it returns the decoded query for ids with the search
        /// prefix, and null for any other id or for null. DisplayName and Subscription.DisplayTitle
        /// rely on a non-empty result to recognise a search section.
        /// </summary>
        public static string SearchQueryForRemoteId(string remoteId)
        {
            string query = null;
            if (remoteId != null && remoteId.StartsWith(kSearchRemoteIdPrefix))
            {
                // Replace removes every occurrence of the prefix, but an encoded query cannot
                // contain it because its slashes are encoded as %2F, so only the leading prefix is
                // removed.
                query = remoteId.Replace(kSearchRemoteIdPrefix, string.Empty);
                query = WebUtility.UrlDecode(query);
            }
            return query;
        }

        #endregion Static methods

        #region Constructors

        /// <summary>
        /// Every new instance, cached or not, subscribes to the singleton reporter; ClearCache is
        /// the only place that detaches the handler, and it does so only for cached sections.
        /// </summary>
        public Section()
        {
            InappropriateContentReporter.Instance.ContentReported += Instance_ContentReported;
        }

        /// <summary>
        /// Handles a report only when the reported item's sectionID equals this section's remoteid.
        /// It looks the item up by id through FindItem and removes a match from Items.
        /// </summary>
        void Instance_ContentReported(object sender, InappropriateContentReportedEventArgs e)
        {
            if (e.Item != null && String.Equals(e.Item.sectionID, remoteid))
            {
                Item potentialItem = FindItem(e.Item.id);
                if (potentialItem != null)
                {
                    Items.Remove(potentialItem);
                }
            }
        }

        #endregion Constructors

        #region instance variables

        string _title;
        string _authorDisplayName;
        /// <summary>
        /// Created on first access of the FeedFetcher property.
        /// </summary>
        FeedFetcher _feedFetcher;
        ObservableCollection<Item> _items;
        /// <summary>
        /// Cached result of DisplayImage; cleared when a fetch of new items starts and overwritten
        /// when LatestItemImage changes.
        /// </summary>
        Image _displayImage;
        Image _latestItemImage;
        /// <summary>
        /// Created on first access of SideBarGroups; the lookup methods read this field directly,
        /// so they never create it.
        /// </summary>
        List<Item> _sideBarGroups;

        #endregion instance variables

        #region instance properties

        public string remoteid { get; set; }

        /// <summary>
        /// Also raises a change for DisplayName, because DisplayName falls back to title.
        /// </summary>
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                NotifyPropertyChanged("title");
                NotifyPropertyChanged("DisplayName");
            }
        }
        public string description { get; set; }
        public string sectionTitle { get; set; }
        public string authorID { get; set; }
        public string authorUsername { get; set; }
        /// <summary>
        /// The attached author's non-empty display name takes precedence. The setter only stores
        /// the fallback, so a value set here stays hidden while author has a name.
        /// </summary>
        public string authorDisplayName
        {
            get
            {
                if (author == null || string.IsNullOrEmpty(author.authorDisplayName))
                {
                    return _authorDisplayName;
                }
                else
                {
                    return author.authorDisplayName;
                }
            }
            set
            {
                _authorDisplayName = value;
            }
        }
        public string authorDescription { get; set; }

        public Author author { get; set; }
        public Image authorImage { get; set; }
        public Image image { get; set; }
        public Image tileImage { get; set; }
        public string socialId { get; set; }
        public string feedType { get; set; }

        public string type { get; set; }
        public string userid { get; set; }
        public string service { get; set; }
        public string partnerId { get; set; }

        public string pageKey { get; set; }

        public Image brick { get; set; }

        /// <summary>
        /// Follows the Json.NET ShouldSerialize naming convention; returning false keeps Items out
        /// of serialized output.
        /// </summary>
        public bool ShouldSerializeItems()
        {
            return false;
        }

        /// <summary>
        /// Built on first access with this section as its owner, and its fetch-start event is
        /// hooked once, when it is created.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public FeedFetcher FeedFetcher
        {
            get
            {
                if (_feedFetcher == null)
                {
                    _feedFetcher = new FeedFetcher(this);
                    _feedFetcher.SectionFeedFetchStarting += _feedFetcher_SectionFeedFetchStarting;
                }
                return _feedFetcher;
            }
        }

        /// <summary>
        /// A fetch of new items clears the cached display image, so the next DisplayImage read can
        /// pick an image from the new content.
        /// </summary>
        void _feedFetcher_SectionFeedFetchStarting(object sender, FeedFetchEventArgs e)
        {
            if (e.IsNewItemFetch)
            {
                _displayImage = null;
            }
        }

        #region convenience properties

        public bool IsCoverStories
        {
            get
            {
                return (string.Equals(remoteid, kCoverStoriesRemoteId));
            }
        }

        public bool IsNotifications
        {
            get
            {
                return (string.Equals(remoteid, kNotificationsRemoteId));
            }
        }

        /// <summary>
        /// Compares remoteid against each of the current user's magazines in turn; the result is
        /// false when the user has no magazine list.
        /// </summary>
        public bool IsUserMagazine
        {
            get
            {
                if (User.Current.Magazines != null)
                {
                    foreach (var magazine in User.Current.Magazines)
                    {
                        if (string.Equals(remoteid, magazine.remoteid))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public bool NeedsCloseCover { get; set; }

        #endregion convenience properties

        /// <summary>
        /// Created on first read and never replaced, so bindings to this collection stay attached;
        /// ClearCache and the report handler change its contents instead.
        /// </summary>
        public ObservableCollection<Item> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new ObservableCollection<Item>();
                }
                return _items;
            }
        }

        /// <summary>
        /// Matches on id, or on Oid when isOid is true, among the top-level items and the direct
        /// children of "group" items, one level deep. A top-level match is returned before that
        /// group's children are checked. A null or empty itemId, or no match, gives null.
        /// </summary>
        public Item FindItem(string itemId, bool isOid = false)
        {
            if (!string.IsNullOrEmpty(itemId))
            {
                foreach (Item item in Items)
                {
                    if (string.Equals(isOid ? item.Oid : item.id, itemId))
                    {
                        return item;
                    }
                    else
                    {
                        // many feed types are nested groups, so we should also check for matches among items inside groups
                        if (string.Equals(item.type, "group") && item.items != null)
                        {
                            foreach (Item childItem in item.items)
                            {
                                if (string.Equals(isOid ? childItem.Oid : childItem.id, itemId))
                                {
                                    return childItem;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Picks, in order, the latest item image when it has a DisplayUri, then tileImage, then
        /// image, then the image of the first loaded item that is neither a section cover nor a
        /// sidebar, and caches the pick. If nothing is found the result stays null and the search
        /// runs again on the next read, so it can succeed once items load.
        /// </summary>
        public Image DisplayImage
        {
            get
            {
                if (_displayImage == null)
                {
                    if (LatestItemImage != null && LatestItemImage.DisplayUri != null)
                    {
                        _displayImage = LatestItemImage;
                    }
                    else if (tileImage != null)
                    {
                        _displayImage = tileImage;
                    }
                    else if (image != null)
                    {
                        _displayImage = image;
                    }
                    else
                    {
                        foreach (Item item in Items)
                        {
                            if (item.DisplayImage != null && !string.Equals(item.type, "sectionCover") && !string.Equals(item.type, "sidebar"))
                            {
                                _displayImage = item.DisplayImage;
                                break;
                            }
                        }
                    }
                }
                return _displayImage;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool hasLoadLatestItemImage { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public Image LatestItemImage
        {
            get
            {
                return _latestItemImage;
            }
            set
            {
                // Assigning a different reference also replaces the cached display image directly.
                // Assigning null clears the cache, so the next DisplayImage read walks the
                // fallback chain again.
                if (_latestItemImage != value)
                {
                    _latestItemImage = value;
                    _displayImage = _latestItemImage;
                }
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string DisplayName
        {
            get
            {
                string displayName = null;
                // sectionTitle wins over title, and the fallback is never null, so the property
                // returns an empty string at worst.
                string sectionTitleOrTitle = sectionTitle ?? title ?? string.Empty;
                if (IsCoverStories)
                {
                    displayName = ClientStrings.Instance.Get("cover_stories_section_name");
                }
                else if (IsUserMagazine)
                {
                    Magazine magazine = User.Current.GetUserMagazine(remoteid);
                    if (magazine != null)
                    {
                        displayName = magazine.title;
                    }
                }
                else if (User.Current.IsSubscribed(remoteid))
                {
                    Subscription subscription = User.Current.GetUserSubscription(remoteid);
                    if (subscription != null)
                    {
                        displayName = subscription.DisplayTitle;
                    }
                }
                else if (string.Equals(remoteid, kNotificationsRemoteId))
                {
                    displayName = ClientStrings.Instance.Get("notifications");
                }
                else if (!string.IsNullOrEmpty(SearchQueryForRemoteId(remoteid)))
                {
                    displayName = SearchQueryForRemoteId(remoteid);
                }
                else if (string.Equals(feedType, "profile"))
                {
                    if (!string.IsNullOrEmpty(authorDisplayName))
                    {
                        displayName = authorDisplayName;
                    }
                    else if (author != null)
                    {
                        displayName = author.authorUsername;
                    }
                }
                else if (string.Equals(sectionTitleOrTitle, kDefaultSectionTitle) && !string.IsNullOrEmpty(service) && !string.Equals(service, "fenvodex"))
                {
                    // nb; this is a special case for bundled twitter and Facebook feeds and could easily break on backend updates
                    // some bundled feeds have section title and title set to "Fenvodex section". We want to display the service display name instead.
                    int itemsToCheck = 0;
                    foreach (Item item in Items)
                    {
                        if (item != null && !string.Equals(item.type, "metadata") && !string.Equals(item.type, "userMetadata") && !string.Equals(item.type, "sidebar"))
                        {
                            if (item.referredByItems != null)
                            {
                                foreach (Item referredByItem in item.referredByItems)
                                {
                                    if (referredByItem != null && referredByItem.AttributionItem != null && referredByItem.AttributionItem.sectionLinks != null)
                                    {
                                        foreach (SectionLink sectionLink in referredByItem.AttributionItem.sectionLinks)
                                        {
                                            if (sectionLink != null && string.Equals(remoteid, sectionLink.remoteid))
                                            {
                                                // Returns the link's title directly, which bypasses
                                                // the final fallback to the section's own title.
                                                return sectionLink.title;
                                            }
                                        }
                                    }
                                }
                            }
                            // The counter rises only for items that are not metadata, userMetadata
                            // or sidebar, and the loop breaks once it passes 5, so at most six
                            // such items are examined. For example, if the first two items are
                            // metadata and the rest qualify, items three to eight are checked.
                            itemsToCheck++;
                            if (itemsToCheck > 5)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(sectionTitleOrTitle))
                {
                    // Same six-item limit as the case above, but here the section links come from
                    // each item's own attribution item rather than from the items that referred to
                    // it.
                    int itemsToCheck = 0;
                    foreach (Item item in Items)
                    {
                        // some feed types don't have items as direct children of the feed, so we need to check children of children to find name refs
                        if (item != null && !string.Equals(item.type, "metadata") && !string.Equals(item.type, "userMetadata") && !string.Equals(item.type, "sidebar"))
                        {
                            if (item != null && item.AttributionItem != null && item.AttributionItem.sectionLinks != null)
                            {
                                foreach (var sectionLink in item.AttributionItem.sectionLinks)
                                {
                                    if (sectionLink != null && String.Equals(remoteid, sectionLink.remoteid))
                                    {
                                        return sectionLink.title;
                                    }
                                }
                            }
                            itemsToCheck++;
                            if (itemsToCheck > 5)
                            {
                                break;
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = sectionTitleOrTitle;
                }

                return displayName;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string MagazineByline
        {
            get
            {
                string byLine = String.Empty;
                // The byline is built only when the chosen name is non-empty; otherwise an empty
                // string is returned.
                string authorName = (authorDisplayName ?? authorUsername);
                if (!string.IsNullOrEmpty(authorName))
                {
                    byLine = string.Format(ClientStrings.Instance.Get("section_cover_by_format"), authorName);
                }
                return byLine;
            }
        }

        public Commentary ProfileCommentary { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public List<Item> SideBarGroups
        {
            get
            {
                if (_sideBarGroups == null)
                {
                    _sideBarGroups = new List<Item>();
                }
                return _sideBarGroups;
            }
        }

        /// <summary>
        /// Returns "value displayName" for the first "follower" metric of the first topic sidebar
        /// group that has metrics, or null if there is none. For example, a value of 1200 with the
        /// display name "followers" gives "1200 followers".
        /// </summary>
        public string GetTopicFollowerMetricDisplayName()
        {
            if (_sideBarGroups != null)
            {
                foreach (Item item in _sideBarGroups)
                {
                    if (String.Equals(item.usageType, "topic") && item.metrics != null)
                    {
                        foreach (ProfileMetric metric in item.metrics)
                        {
                            if (string.Equals(metric.type, "follower"))
                            {
                                return string.Format("{0} {1}", metric.value, metric.displayName);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first sidebar group whose groupId starts with type, such as a
        /// SideBarGroupType value, and copies groupId into an empty id before returning it. The
        /// result is null when no groups exist or none match.
        /// </summary>
        public Item GetSideBarGroup(string type)
        {
            if (_sideBarGroups != null)
            {
                foreach (Item item in _sideBarGroups)
                {
                    if (item.groupId.StartsWith(type))
                    {
                        if (string.IsNullOrEmpty(item.id))
                        {
                            item.id = item.groupId;
                        }
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the group exists, has at least one child item, and its first render hint
        /// has a pageIndex above zero.
        /// </summary>
        public bool ShouldShowSideBarGroup(string type)
        {
            Item sidebarGroup = GetSideBarGroup(type);
            if (sidebarGroup != null && sidebarGroup.items != null && sidebarGroup.items.Count > 0 && sidebarGroup.renderHints != null && sidebarGroup.renderHints.Count > 0 && sidebarGroup.renderHints[0].pageIndex > 0)
            {
                return true;
            }
            return false;
        }

        public Item CoverStoriesCoverItem { get; set; }

        #endregion instance properties
    }

    /// <summary>
    /// A titled link to a section by remoteid, carried on attribution items; DisplayName compares
    /// its remoteid with the section's and uses its title as the section's name.
    /// </summary>
    public class SectionLink : BaseModel
    {
        /// <summary>
        /// Known link kinds for the type property.
        /// </summary>
        public class Type
        {
            public static string Author = @"author";
            public static string Link = @"link";
            public static string Magazine = @"magazine";
            public static string Topic = @"topic";
        }

        #region instance properties

        public string type { get; set; }
        public string service { get; set; }
        public string remoteid { get; set; }
        public string title { get; set; }
        public string referringText { get; set; }
        public string linkType { get; set; }
        public Image image { get; set; }
        public string userID { get; set; }
        public string username { get; set; }

        #endregion instance properties
    }
}
