/*
 * Flattens many section-like sources (sections, onboarding and picker tiles, follows, magazines,
 * services and recommendations) into one subscription record by copying whatever fields each
 * source has. DisplayImage and DisplayTitle then pick the first populated field in a fixed order
 * and cache that pick, so changes to the underlying fields are not seen once a value is cached.
 */
using System;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Models
{
  public class Subscription : BaseModel
  {
    public Subscription() { }

    /// <summary>
    /// Copies the section's computed DisplayName and DisplayImage as they stand at construction,
    /// which depends on the items loaded at that moment; the image goes into both image and
    /// tileImage, so tileImage wins in DisplayImage.
    /// </summary>
    public Subscription(Section section)
    {
      remoteid = section.remoteid;
      title = section.title;
      sectionTitle = section.sectionTitle;
      displayName = section.DisplayName;
      authorDisplayName = section.authorDisplayName;
      image = section.DisplayImage;
      tileImage = section.DisplayImage;
      service = section.service;
      feedType = section.feedType;
      brick = section.brick;
    }

    /// <summary>
    /// A null service falls back to the fenvodex key, as it does in the category picker
    /// constructor.
    /// </summary>
    public Subscription(FirstLaunchSection section)
    {
      remoteid = section.remoteid;
      sectionTitle = section.title;
      displayName = section.title;
      image = new Image() { imageURL = section.imageURL };
      service = section.service ?? Service.Name.Fenvodex;
      description = section.description;
    }

    public Subscription(CategoryPickerTile section)
    {
      remoteid = section.RemoteID;
      title = section.Title;
      displayName = section.Title;
      image = new Image() { imageURL = section.ImageURL };
      service = section.Service ?? Service.Name.Fenvodex;
    }

    /// <summary>
    /// Topic tiles always get the fenvodex service, and a null Title makes SectionTitle the display
    /// name.
    /// </summary>
    public Subscription(TopicPickerTile section)
    {
      remoteid = section.RemoteID;
      title = section.Title;
      sectionTitle = section.SectionTitle;
      displayName = section.Title ?? section.SectionTitle;
      brick = section.Brick;
      service = Service.Name.Fenvodex;
      feedType = section.FeedType;
    }

    /// <summary>
    /// The follow's title serves as both author name and display name. Its image is stored as
    /// authorImage, which DisplayImage uses only for profile feeds.
    /// </summary>
    public Subscription(Follow follow)
    {
      remoteid = follow.remoteid;
      authorDisplayName = follow.title;
      displayName = follow.title;
      authorImage = follow.image;
      service = follow.service;
      feedType = follow.feedType;
    }

    public Subscription(AccountSectionTile section)
    {
      remoteid = section.RemoteID;
      title = section.Title;
      displayName = section.Title;
      description = section.Description;
      service = section.Service;
      image = section.Image;
    }

    public Subscription(UserMagazineTile magazine)
    {
      remoteid = magazine.RemoteID;
      title = magazine.Title;
      displayName = magazine.Title;
      description = magazine.Description;
      image = magazine.Image;
      feedType = magazine.FeedType;
      authorImage = magazine.AuthorImage;
      authorDisplayName = magazine.AuthorDisplayName;
    }

    public Subscription(ContentGuideSectionTile section)
    {
      remoteid = section.RemoteID;
      title = section.Title;
      displayName = section.Title;
      description = section.Description;
      image = new Image() { imageURL = section.ImageURL };
    }

    /// <summary>
    /// Removes "auth/" from the remote id and resolves the title in two steps: the service's
    /// displayNameKey from SocialServices, then that key's text from DynamicStrings. The this
    /// qualifier is needed because the parameter shadows the service property.
    /// </summary>
    public Subscription(Service service)
    {
      remoteid = service.remoteid.Replace("auth/", "");
      title = Fenvodex.Static.DynamicStrings.Instance.Get(Fenvodex.Static.SocialServices.Instance.Get(service.service, "displayNameKey", "").ToString());
      displayName = title;
      profileImage = service.profileImage;
      this.service = service.service;
    }

    public Subscription(RecommendedTile section)
    {
      remoteid = section.RemoteID;
      title = section.Title;
      displayName = section.Title;
      description = section.Description;
      image = section.Image;
      feedType = section.FeedType;
      authorImage = section.AuthorImage;
      authorDisplayName = section.AuthorDisplayName;
      service = section.Service;
      brick = section.Brick;
    }

    #region properties

        public Image image { get; set; }
        public Image profileImage { get; set; }
        public Image brick { get; set; }
        public Image tileImage { get; set; }
        public string remoteid { get; set; }
        public string sectionTitle { get; set; }
        public string title { get; set; }
        public string magazineVisibility { get; set; } // private, public
        public string displayName { get; set; }
        public string authorDisplayName { get; set; }
        public Image authorImage { get; set; }
        public string service { get; set; }
        public string feedType { get; set; }
        public string description { get; set; }

        #endregion properties

        #region instance variables

        /// <summary>
        /// Caches for DisplayImage and DisplayTitle; once non-null they are never reset.
        /// </summary>
        private Image _displayImage;
        private string _displayTitle;

        #endregion instance variables

        /// <summary>
        /// Checks tileImage, brick, image and profileImage in that order, then authorImage for
        /// profile feeds only. A null result is not cached, so the chain runs again on later reads.
        /// </summary>
        public Image DisplayImage
        {
            get
            {
                if (_displayImage == null)
                {
                    if (tileImage != null)
                    {
                        _displayImage = tileImage;
                    }
                    else if (brick != null)
                    {
                        _displayImage = brick;
                    }
                    else if (image != null)
                    {
                        _displayImage = image;
                    }
                    else if (profileImage != null)
                    {
                        _displayImage = profileImage;
                    }
                    else if (authorImage != null && String.Equals(feedType, "profile"))
                    {
                        // users do not generally specify an image to use as the image for their profile; instead use the author image for that
                        _displayImage = authorImage;
                    }
                }
                return _displayImage;
            }
        }

        /// <summary>
        /// Checks displayName, then the decoded query for a search remoteid, then sectionTitle,
        /// title and authorDisplayName, skipping empty strings. For example, a remoteid of
        /// "flipsearch/article/cats" with no displayName gives "cats".
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                if (_displayTitle == null)
                {
                    if (!string.IsNullOrEmpty(this.displayName))
                    {
                        _displayTitle = displayName;
                    }
                    else if (!string.IsNullOrEmpty(Section.SearchQueryForRemoteId(remoteid)))
                    {
                        _displayTitle = Section.SearchQueryForRemoteId(remoteid);
                    }
                    else if (!string.IsNullOrEmpty(sectionTitle))
                    {
                        _displayTitle = sectionTitle;
                    }
                    else if (!string.IsNullOrEmpty(title))
                    {
                        _displayTitle = title;
                    }
                    else if (!string.IsNullOrEmpty(this.authorDisplayName))
                    {
                        _displayTitle = authorDisplayName;
                    }
                }
                return _displayTitle;
            }
        }
    }
}
