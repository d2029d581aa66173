/*
 * One entry in an item's commentary (a comment, like, share or contributor, depending on type),
 * together with read-only computed properties that a view can bind to. These properties are
 * derived from the raw fields on every read. Section links are scanned for the author or magazine
 * link, avatar and magazine image URIs fall back through image sizes, and the byline and relative
 * date are formatted for display. DisplayDate is computed rather than stored, so UpdateDisplayDate
 * is how a caller raises a change notification that makes bound views read it again as time
 * passes.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Windows.UI.Xaml.Data;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Services;

namespace Fenvodex.Models
{
    public class CommentaryItem : BaseModel
    {
        public string id { get; set; }

        public string type { get; set; }

        public string service { get; set; }

        public string authorDisplayName { get; set; }

        public string authorUsername { get; set; }

        public string userid { get; set; }

        public string text { get; set; }

        public long? dateCreated { get; set; }

        public Image authorImage { get; set; }

        public IList<SectionLink> sectionLinks { get; set; }

        /// <summary>
        /// Returns the first link whose type equals SectionLink.Type.Author. Returns null when no
        /// link matches or the list is null. MagazineSectionLink works the same way for the
        /// magazine type.
        /// </summary>
        public SectionLink AuthorSectionLink
        {
            get
            {
                if (sectionLinks != null)
                {
                    foreach (SectionLink item in sectionLinks)
                    {
                        if (string.Equals(item.type, SectionLink.Type.Author))
                        {
                            return item;
                        }
                    }
                }
                return null;
            }
        }

        public SectionLink MagazineSectionLink
        {
            get
            {
                if (sectionLinks != null)
                {
                    foreach (SectionLink item in sectionLinks)
                    {
                        if (string.Equals(item.type, SectionLink.Type.Magazine))
                        {
                            return item;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Falls back from the small image to the display image, then to the bundled default
        /// avatar, so this property never returns null.
        /// </summary>
        public Uri AuthorAvatarUri
        {
            get
            {
                Uri avatarUri = null;
                if (authorImage != null)
                {
                    avatarUri = authorImage.SmallDisplayUri ?? authorImage.DisplayUri;
                }
                if (avatarUri == null)
                {
                    avatarUri = Image.DefaultAvatarUri;
                }
                return avatarUri;
            }
        }

        /// <summary>
        /// Prefers the author link's remoteid. Otherwise, for the "fenvodex" service with a userid,
        /// it builds an id from that user id. Otherwise it returns null.
        /// </summary>
        public string AuthorRemoteId
        {
            get
            {
                string result = null;
                SectionLink authorSectionLink = AuthorSectionLink;
                if (authorSectionLink != null && !string.IsNullOrEmpty(authorSectionLink.remoteid))
                {
                    result = authorSectionLink.remoteid;
                }
                else if (string.Equals(service, "fenvodex") && !string.IsNullOrEmpty(userid))
                {
                    result = Section.RemoteIdForUserProfile(userid);
                }
                return result;
            }
        }

        public string DisplayDate
        {
            get
            {
                if (dateCreated != null)
                {
                    // dateCreated is narrowed to int before it is turned into relative words. The
                    // property returns null when there is no date.
                    return DateUtils.TimeAgoInWords((int)((long)(dateCreated)), true);
                }
                return null;
            }
        }

        /// <summary>
        /// Only the magazine link's small image is used; there is no fallback to other sizes.
        /// </summary>
        public Uri MagazineImageUri 
        {
            get
            {
                Uri magazineImageUri = null;
                SectionLink magazineSectionLink = MagazineSectionLink;
                if (magazineSectionLink != null && magazineSectionLink.image != null && magazineSectionLink.image.SmallDisplayUri != null)
                {
                    magazineImageUri = magazineSectionLink.image.SmallDisplayUri;
                }
                return magazineImageUri;
            }
        }

        public string MagazineTitle
        {
            get
            {
                // Empty when there is no magazine link, but a link with a null title yields null.
                string magazineTitle = String.Empty;
                SectionLink magazineSectionLink = MagazineSectionLink;
                if (magazineSectionLink != null)
                {
                    magazineTitle = magazineSectionLink.title;
                }
                return magazineTitle;

            }
        }

        public string MagazineByline
        {
            get
            {
                // Uses the localized section_cover_by_format string. The byline is empty when
                // there is no display name.
                string byline = string.Empty;
                if (!string.IsNullOrEmpty(authorDisplayName))
                {
                    byline = string.Format(ClientStrings.Instance.Get("section_cover_by_format"), authorDisplayName);
                }
                return byline;
            }
        }

        public void UpdateDisplayDate()
        {
            NotifyPropertyChanged("DisplayDate");
        }

        /// <summary>
        /// Values expected in the type field.
        /// </summary>
        public class Type
        {
            public const string Comment = "comment";

            public const string Contributor = "contributor";

            public const string Like = "like";

            public const string Share = "share";
        }
    }
}
