/*
 * Models one feed entry as loaded from the web service and adds derived values for display and
 * social actions. A static cache maps ids to instances. Set carries an existing entry's commentary
 * onto its replacement, and the static constructor empties the cache whenever the current user
 * changes. Most computed properties work out their value on first read and keep it in a private
 * field, so edits to the source fields after that are not seen. Like state comes from the
 * commentary and the current user's liked list, and ToggleLike sends a change through Flap before
 * it updates that list and emits usage.
 */
using Fenvodex.Services;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Fenvodex.Models
{
    public class Item : BaseModel
    {
        /// <summary>
        /// String values for the type field; the checks further down compare type against the
        /// literals "section" and "status" rather than these constants.
        /// </summary>
        public class Type
        {
            public const string Image = "image";
            public const string Post = "post";
            public const string Album = "album";
            public const string Video = "video";
            public const string Audio = "audio";
            public const string Section = "section";
            public const string Group = "group";
            public const string Status = "status";
            public const string SectionCover = "sectionCover";
            public const string Metadata = "metadata";
            public const string UserMetadata = "userMetadata";
            public const string Sidebar = "sidebar";
            public const string Folder = "folder";
            public const string Notification = "notification";
            public const string Topic = "topic";
        };

        public const string kProfileMetricsActivityItemIdFormat = "fenvodex-_posts_:m:{0}-0";
        /// <summary>
        /// Prefix that TmlUrl joins to the tml query value with a slash.
        /// </summary>
        static String kFlipmagCdnPath = "http://cdn.magazine.example/flipmag";
        /// <summary>
        /// Shared by every Item; entries stay until ClearCache runs, and a later Set with the same
        /// id replaces the earlier instance.
        /// </summary>
        static Dictionary<string, Item> cachedItems = new Dictionary<string, Item>();

        /// <summary>
        /// Returns the cached instance for the id, or null when the id is null, empty or not
        /// cached.
        /// </summary>
        public static Item Get(string id)
        {
            if (!string.IsNullOrEmpty(id) && cachedItems.ContainsKey(id))
            {
                return cachedItems[id];
            }
            return null;
        }

        /// <summary>
        /// Items with a null or empty id are neither cached nor changed. When an entry with the
        /// same id exists, its Commentary moves to the new instance through UpdateCommentary, which
        /// also recomputes IsLikedByUser; the liked-list check after it can only turn liking on.
        /// The new instance then replaces the old one.
        /// </summary>
        public static void Set(Item item)
        {
            if (!string.IsNullOrEmpty(item.id))
            {
                if (cachedItems.ContainsKey(item.id))
                {
                    item.UpdateCommentary(cachedItems[item.id].Commentary);
                }
                if (User.Current.LikedItems != null && User.Current.LikedItems.Contains(item.Oid))
                {
                    item.IsLikedByUser = true;
                }

                cachedItems[item.id] = item;
            }
        }

        public static void ClearCache()
        {
            cachedItems.Clear();
        }

        string _reasonTextPrefix;
        /// <summary>
        /// Backing fields for the reason getters; the link and remote id fields are public, so a
        /// value set from outside is returned as is and the reason links are never read.
        /// </summary>
        public string _reasonTextLink;
        public string _reasonRemoteId;

        /// <summary>
        /// Runs once, before Item is first used, so the subscription exists before anything is
        /// cached; cached items hold like state worked out for one user, and the handler drops them
        /// all when the user changes.
        /// </summary>
        static Item()
        {
            User.Current.UserChanged += Current_UserChanged;
        }

        private static void Current_UserChanged(object sender, EventArgs e)
        {
            ClearCache();
        }

        // webservice values
        public string id { get; set; }
        public string groupId { get; set; }
        public long? hashCode { get; set; }
        public string type { get; set; }
        public string feedType { get; set; }
        public string sidebarType { get; set; }
        public string usageType { get; set; }
        public string sourceURL { get; set; }
        public string userid { get; set; }
        public string service { get; set; }
        public string remoteServiceItemID { get; set; }
        public long? dateCreated { get; set; }
        public long? ingestionTime { get; set; }
        public string sectionID { get; set; }
        public long? time { get; set; }
        public long? count { get; set; }
        public string title { get; set; }
        public long? sortValue { get; set; }
        public string authorID { get; set; }
        public string authorDisplayName { get; set; }
        public string authorDescription { get; set; }
        public string authorUsername { get; set; }
        public string authorURL { get; set; }
        public string authorSectionID { get; set; }
        public Image authorImage { get; set; }
        public string excerptText { get; set; }
        public string language { get; set; }
        public Image image { get; set; }
        public Image inlineImage { get; set; }
        public Image posterImage { get; set; }
        public Image albumArtImage { get; set; }
        public bool? allowFullscreenImage { get; set; }
        public string partnerID { get; set; }
        public string readButtonCaption { get; set; }
        public string sourceMagazineURL { get; set; }
        public bool? hideOnCover { get; set; }
        public string fenvodexSocialId { get; set; }
        public string text { get; set; }
        public string rssText { get; set; }
        public string hostDisplayName { get; set; }
        public string feedTitle { get; set; }
        public IList<SectionLink> sectionLinks { get; set; }
        public IList<Item> referredByItems { get; set; }
        public IList<Item> items { get; set; }
        public Item mainItem { get; set; }
        public Section section { get; set; }
        public Section referredSection { get; set; }
        public Section originalFlipSection { get; set; }
        public Item original { get; set; }
        public Item originalFlip { get; set; }
        public Item flippedByItem { get; set; }
        public ItemArticle article { get; set; }
        public JObject additionalUsage { get; set; }
        public UserMetadata user { get; set; }
        public bool? showServiceIcon { get; set; }
        public bool? EOS { get; set; }
        public bool? neverLoadMore { get; set; }
        public string action { get; set; }
        public string noItemsText { get; set; }
        public bool? canReply { get; set; }
        public IList<Item> groups { get; set; }

        public IList<ProfileMetric> metrics { get; set; }
        public string value { get; set; }
        public string remoteid { get; set; }
        public string description { get; set; }
        public string subhead { get; set; }
        public Image brick { get; set; }
        public IList<RenderHints> renderHints { get; set; }
        public Item reason { get; set; }

        /// <summary>
        /// Json.NET calls ShouldSerialize plus a member name; returning false keeps the computed
        /// AttributionItem out of serialized output.
        /// </summary>
        public bool ShouldSerializeAttributionItem()
        {
            return false;
        }

        /// <summary>
        /// Same convention: additionalUsage is never written when serializing.
        /// </summary>
        public bool ShouldSerializeadditionalUsage()
        {
            return false;
        }

        /// <summary>
        /// True only when the prefix, the link title and the link remote id are all non-empty, so a
        /// reason without a trailing link yields false.
        /// </summary>
        public bool HasReasonText
        {
            get
            {
                return !string.IsNullOrEmpty(ReasonTextPrefix) && !string.IsNullOrEmpty(ReasonTextLink) && !string.IsNullOrEmpty(ReasonRemoteId);
            }
        }

        /// <summary>
        /// Cuts the link title off the end of the reason text. Example: for the text "Because you
        /// follow Cats" (23 chars) and the link "Cats" (4), IndexOf gives 19, which equals 23 - 4,
        /// so the prefix is "Because you follow ". IndexOf finds the first occurrence, so when the
        /// title also appears earlier the check fails and the prefix stays null. A null result is
        /// not stored, so it is retried on each read.
        /// </summary>
        public string ReasonTextPrefix
        {
            get
            {
                if (_reasonTextPrefix == null && reason != null && !string.IsNullOrEmpty(reason.text))
                {
                    String reasonText = reason.text;
                    if (!string.IsNullOrEmpty(ReasonTextLink) && reasonText.IndexOf(ReasonTextLink) == (reasonText.Length - ReasonTextLink.Length))
                    {
                        _reasonTextPrefix = reasonText.Substring(0, reasonText.Length - ReasonTextLink.Length);
                    }

                }
                return _reasonTextPrefix;
            }
        }

        /// <summary>
        /// Title of the first reason section link whose type is "textLink"; it stays null and is
        /// looked up again on each read until such a link exists.
        /// </summary>
        public string ReasonTextLink
        {
            get
            {
                if (_reasonTextLink == null && reason != null && reason.sectionLinks != null && reason.sectionLinks.Count > 0)
                {
                    foreach (SectionLink link in reason.sectionLinks)
                    {
                        if (string.Equals(link.type, "textLink"))
                        {
                            _reasonTextLink = link.title;
                            break;
                        }
                    }
                }

                return _reasonTextLink;
            }
        }

        /// <summary>
        /// Reads the remote id from the same first "textLink" link that ReasonTextLink uses, with
        /// the same retry-while-null behaviour.
        /// </summary>
        public string ReasonRemoteId
        {
            get
            {
                if (_reasonRemoteId == null && reason != null && reason.sectionLinks != null && reason.sectionLinks.Count > 0)
                {
                    foreach (SectionLink link in reason.sectionLinks)
                    {
                        if (string.Equals(link.type, "textLink"))
                        {
                            _reasonRemoteId = link.remoteid;
                            break;
                        }
                    }
                }

                return _reasonRemoteId;
            }
        }

        /// <summary>
        /// Identifier used for likes and commentary: the attribution item's social id or id,
        /// falling back to this item's social id and then its id. Reading it builds AttributionItem
        /// on first use.
        /// </summary>
        public string Oid
        {
            get
            {
                string oid = null;

                if (AttributionItem != null)
                {
                    oid = AttributionItem.fenvodexSocialId ?? AttributionItem.id;
                }

                return oid ?? (fenvodexSocialId ?? id);
            }
        }

        /// <summary>
        /// An unset canReply counts as true.
        /// </summary>
        public bool CanReply
        {
            get
            {
                return canReply == null ? true : canReply.Value;
            }
        }

        private SectionLink _topic;

        /// <summary>
        /// Returns an empty string rather than null when no topic link exists; TopicRemoteId does
        /// the same.
        /// </summary>
        public string TopicDisplayName
        {
            get
            {
                if (this.Topic == null)
                {
                    return "";
                }

                return this.Topic.title;
            }
        }

        public string TopicRemoteId
        {
            get
            {
                if (this.Topic == null)
                {
                    return "";
                }

                return this.Topic.remoteid;
            }
        }

        /// <summary>
        /// Stored only once a topic link is found; while none exists, each read scans sectionLinks
        /// again.
        /// </summary>
        public SectionLink Topic
        {
            get
            {
                if (_topic == null)
                {
                    _topic = getTopicFromSectionLinks();
                }

                return _topic;
            }
        }

        /// <summary>
        /// The loop has no break, so with several topic links the last one wins, unlike
        /// ResolveSectionLink, which returns the first match.
        /// </summary>
        private SectionLink getTopicFromSectionLinks()
        {
            if (this.sectionLinks == null)
            {
                return null;
            }
            var sectionLink = (SectionLink)null;
            foreach (var link in this.sectionLinks)
            {
                if (string.Equals(link.type, SectionLink.Type.Topic))
                    sectionLink = link;
            }

            return sectionLink;
        }

        string _tmlUrl;
        /// <summary>
        /// Parses the query string of sourceMagazineURL. When it has a non-empty tml value, the
        /// result is the CDN path, a slash and that value; otherwise the result is null and parsing
        /// repeats on each read.
        /// </summary>
        public string TmlUrl
        {
            get
            {
                if (_tmlUrl == null && !string.IsNullOrEmpty(sourceMagazineURL))
                {
                    Dictionary<String, Object> qs = HttpUtils.ParseQueryString(sourceMagazineURL);
                    if (qs.ContainsKey("tml"))
                    {
                        if (!string.IsNullOrEmpty(qs["tml"] == null ? null : qs["tml"].ToString()))
                        {
                            _tmlUrl = String.Format("{0}/{1}", kFlipmagCdnPath, qs["tml"].ToString());
                        }

                    }
                }

                return _tmlUrl;
            }
        }

        /// <summary>
        /// Takes the first usable source in this order: the attribution item's author name, this
        /// item's author name (only for section items), the host display name, then a shortened
        /// domain from sourceURL. Returns null when all are empty.
        /// </summary>
        public string AttributionSourceDisplayName
        {
            get
            {
                string displayName = null;



                if (this.AttributionItem != null && !string.IsNullOrEmpty(this.AttributionItem.authorDisplayName))
                {
                    displayName = this.AttributionItem.authorDisplayName;
                }
                else if (string.Equals(this.type, "section") && !string.IsNullOrEmpty(this.authorDisplayName))
                {
                    displayName = this.authorDisplayName;
                }
                else if (!string.IsNullOrEmpty(this.hostDisplayName))
                {
                    displayName = this.hostDisplayName;
                }
                else if (!string.IsNullOrEmpty(this.sourceURL))
                {
                    displayName = UriUtils.PrettyDomain(sourceURL);
                }

                return displayName;
            }
        }

        /// <summary>
        /// Prefers the small image, then the full one, and uses the default avatar when the author
        /// has no image or neither URI is set.
        /// </summary>
        public Uri AuthorAvatarUri
        {
            get
            {
                Uri result = null;

                if (authorImage != null)
                {
                    result = authorImage.SmallDisplayUri ?? authorImage.DisplayUri;
                }

                if (result == null)
                {
                    result = Image.DefaultAvatarUri;
                }

                return result;
            }
        }

        string _cleanedExcerptText;
        /// <summary>
        /// Strips HTML once and keeps the result; if StripHtml returns null, the work repeats on
        /// each read.
        /// </summary>
        public string CleanedExcerptText
        {
            get
            {
                if (_cleanedExcerptText == null)
                {
                    _cleanedExcerptText = HtmlUtils.StripHtml(excerptText);
                }

                return _cleanedExcerptText;
            }
        }

        /// <summary>
        /// Null when dateCreated is unset; it differs from DisplayDateInLongString only by passing
        /// true instead of false to TimeAgoInWords.
        /// </summary>
        public string DisplayDate
        {
            get
            {
                if (dateCreated != null)
                {
                    return DateUtils.TimeAgoInWords((int)dateCreated.Value, true);
                }
                return null;
            }
        }

        public string DisplayDateInLongString
        {
            get
            {
                if (dateCreated != null)
                {
                    return DateUtils.TimeAgoInWords((int)dateCreated.Value, false);
                }
                return null;
            }
        }

        Image _displayImage;
        /// <summary>
        /// Takes the first non-null of image, inlineImage, posterImage and albumArtImage. Failing
        /// those, it takes the DisplayImage of the first child item that has one, searched depth
        /// first through nested items. A found image is kept, but a null result means the search
        /// reruns on each read.
        /// </summary>
        public Image DisplayImage
        {
            get
            {
                if (_displayImage == null)
                {
                    _displayImage = image ?? inlineImage ?? posterImage ?? albumArtImage;

                    if (_displayImage == null && items != null)
                    {
                        foreach (Item item in items)
                        {
                            if (item.DisplayImage != null)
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

        bool _isLikedByUser;

        /// <summary>
        /// Raises the change notification only when the value actually changes, so repeated sets of
        /// the same value do not refresh bound views.
        /// </summary>
        public bool IsLikedByUser
        {
            get
            {
                return _isLikedByUser;
            }
            set
            {
                if (this._isLikedByUser != value)
                {
                    _isLikedByUser = value;
                    base.NotifyPropertyChanged("IsLikedByUser");
                }
            }
        }

        /// <summary>
        /// Picks the like glyph by service: thumbs-up for facebook and youtube, star for flickr and
        /// twitter, plus for googleplus, and heart for any other value including null.
        /// </summary>
        public string LikeIcon
        {
            get
            {
                switch (service)
                {
                    case "facebook":
                    case "youtube":
                        return FontUtils.GlyphForId("thumbs-up", FontUtils.GlyphType.Normal);
                    case "flickr":
                    case "twitter":
                        return FontUtils.GlyphForId("star", FontUtils.GlyphType.Normal);
                    case "googleplus":
                        return FontUtils.GlyphForId("plus", FontUtils.GlyphType.Normal);
                    default:
                        return FontUtils.GlyphForId("heart", FontUtils.GlyphType.Normal);
                }
            }
        }

        /// <summary>
        /// Listed social services pass through unchanged. Every other value maps to "fenvodex",
        /// including null and the three cases listed just above the default.
        /// </summary>
        public string SocialService
        {
            get
            {
                switch (this.service)
                {
                    case "facebook":
                    case "fivehundredpx":
                    case "flickr":
                    case "fenvodex":
                    case "flipsearch":
                    case "googleplus":
                    case "instagram":
                    case "linkedin":
                    case "renren":
                    case "soundcloud":
                    case "tcweibo":
                    case "tumblr":
                    case "twitter":
                    case "weibo":
                    case "youtube":
                        return this.service;
                    case "googlereader":
                    case "ft":
                    case "nytimes":
                    default:
                        return "fenvodex";
                }
            }
        }

        /// <summary>
        /// Sets IsLikedByUser first, so the view updates before the remote call. With an Oid, the
        /// like is sent with the attribution item's SocialService, and the user's liked list is
        /// updated afterwards; if LikeItem throws, the list is not touched and the local flag keeps
        /// the new value. Usage is emitted even when Oid is empty.
        /// </summary>
        public async Task ToggleLike(bool like)
        {
            IsLikedByUser = like;

            if (!String.IsNullOrEmpty(Oid))
            {
                string oid = AttributionItem != null ? AttributionItem.SocialService : SocialService;
                await Flap.LikeItem(Oid, oid, like);
                User.Current.ToggleLikedItem(like, Oid);
            }

            await Usage.Instance.EmitItemLike(this, like);
        }

        public Commentary Commentary { get; set; }

        /// <summary>
        /// Only the first commentary entry of the response is applied; a null or empty response
        /// leaves the current Commentary as it is.
        /// </summary>
        public async Task LoadCommentary()
        {
            if (!string.IsNullOrEmpty(Oid))
            {
                var response = await Flap.GetCommentary(Oid);
                if (response != null && response.items != null && response.items.Length > 0)
                {
                    UpdateCommentary(response.items[0]);
                }
            }
        }

        public void UpdateCommentary(Commentary commentary)
        {
            this.Commentary = commentary;
            UpdateCommentaryInternal();
        }

        /// <summary>
        /// Sets IsLikedByUser to true when the commentary holds a "like" whose userid matches the
        /// current user's account for this item's service. Otherwise it is true when Oid is in the
        /// user's liked list, and false if neither holds. Without a matching account, the
        /// commentary check never succeeds.
        /// </summary>
        private void UpdateCommentaryInternal()
        {
            if (this.Commentary != null)
            {
                Service authService = User.Current.FindService(service);
                foreach (CommentaryItem item in Commentary.commentary)
                {
                    if (string.Equals(item.type, "like") && authService != null && string.Equals(authService.userid, item.userid))
                    {
                        IsLikedByUser = true;
                        return;
                    }
                }
            }

            if (User.Current.LikedItems != null && User.Current.LikedItems.Contains(Oid))
            {
                IsLikedByUser = true;
                return;
            }

            IsLikedByUser = false;
        }

        /// <summary>
        /// Null for an empty service and for "fenvodex", "nytimes" and "ft"; any other service name
        /// is used as the glyph id.
        /// </summary>
        public string ServiceIconGlyph
        {
            get
            {
                if (!string.IsNullOrEmpty(service) && 
                    !string.Equals(service, "fenvodex") && 
                    !string.Equals(service, "nytimes") && 
                    !string.Equals(service, "ft"))
                {
                    return FontUtils.GlyphForId(service, FontUtils.GlyphType.Normal);
                }

                return null;
            }
        }

        Item _attributionItem;
        /// <summary>
        /// Picks the item to credit: the first referring item if there is one, else this item. From
        /// there it follows original links to the end of the chain, and only when there is no
        /// original does it take a single originalFlip step. Example: if A.original is B and
        /// B.original is C, then C is used. The result is a new Item built by ResolveAttrItem and
        /// kept for later reads.
        /// </summary>
        public Item AttributionItem
        {
            get
            {
                if (this._attributionItem == null)
                {
                    Item item = this;

                    if (referredByItems != null && referredByItems.Count > 0)
                    {
                        item = referredByItems[0];
                    }

                    if (item.original != null)
                    {
                        while (item.original != null)
                        {
                            item = item.original;
                        }
                    } 
                    else if (item.originalFlip != null)
                    {
                        item = item.originalFlip;
                    }

                    this._attributionItem = ResolveAttrItem(item);
                }

                return this._attributionItem;
            }
        }

        /// <summary>
        /// Returns the first section link of the given type, or null when there are no links or
        /// none match.
        /// </summary>
        public SectionLink ResolveSectionLink(string type)
        {
            if (this.sectionLinks != null)
            {
                foreach (var link in this.sectionLinks)
                {
                    if (string.Equals(link.type, type))
                    {
                        return link;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Builds a detached Item holding the attribution fields, with authorID taken from userid
        /// and the service icon shown. An author section link, when present, overrides the author
        /// fields. sectionLinks and originalFlip are assigned by reference.
        /// </summary>
        private Item ResolveAttrItem(Item attrItem)
        {
            if (attrItem == null)
            {
                return null;
            }

            var result = new Item
                {
                    service = attrItem.service,
                    id = attrItem.id,
                    sourceURL = attrItem.sourceURL,
                    authorID = attrItem.userid,
                    authorUsername = attrItem.authorUsername,
                    authorImage = attrItem.authorImage,
                    userid = attrItem.userid,
                    dateCreated = attrItem.dateCreated,
                    authorDisplayName = attrItem.authorDisplayName,
                    authorURL = string.Equals(attrItem.service, "fenvodex") ? "urls.userSectionFromItem(attrItem) TODO" : attrItem.authorURL,
                    showServiceIcon = true,
                    title = attrItem.title,
                    text = attrItem.text,
                    image = attrItem.image,
                    inlineImage = attrItem.inlineImage,
                    posterImage = attrItem.posterImage,
                    albumArtImage = attrItem.albumArtImage,
                    feedTitle = attrItem.feedTitle
                };

            if (!string.IsNullOrEmpty(attrItem.fenvodexSocialId))
            {
                result.fenvodexSocialId = attrItem.fenvodexSocialId;
            }

            if (!string.Equals(attrItem.type, "status"))
            {
                result.text = attrItem.text;
            }

            if (attrItem.sectionLinks != null)
            {
                result.sectionLinks = attrItem.sectionLinks;
            }

            if (attrItem.originalFlip != null)
            {
                result.originalFlip = attrItem.originalFlip;
            }

            // An author link's title falls back to an empty string, so authorDisplayName is
            // non-null whenever that link exists; the image, ids and username are taken even when
            // null.
            var authorSectionLink = attrItem.ResolveSectionLink(SectionLink.Type.Author);
            if (authorSectionLink != null)
            {
                result.authorDisplayName = authorSectionLink.title ?? string.Empty;
                result.authorImage = authorSectionLink.image;
                result.authorID = authorSectionLink.userID;
                result.authorUsername = authorSectionLink.username;
                result.authorSectionID = authorSectionLink.remoteid;
            }

            // Applies when the item credits itself: same id, no referring items and not a status.
            // The author image and name are cleared unless an author link supplied them, the
            // service icon is hidden, and "googlereader" is reported as "fenvodex". Two null ids
            // also count as equal here.
            if (string.Equals(attrItem.id, this.id) && 
                this.referredByItems == null &&
                !string.Equals(attrItem.type, "status"))
            {
                if (authorSectionLink == null)
                {
                    result.authorImage = null;
                    result.authorDisplayName = null;
                }

                result.showServiceIcon = false;
                if (string.Equals(result.service, "googlereader"))
                {
                    result.service = "fenvodex";
                }
            }

            return result;
        }
    }

}
