/*
 * Defines the base tile view models: a tile with display title, description and a remote
 * identifier, an image tile that adds a display image URI, and a group with a display title. Each
 * notifying setter raises its change only when the new value differs, so repeated identical
 * assignments do not refresh bindings. RemoteID is a plain property and raises no notification.
 */
using Fenvodex.Models;
using System;
using Windows.UI.Xaml;

namespace Fenvodex.Views.HomeFeed
{
    /// <summary>
    /// Basic tile model view
    /// </summary>
    public class BaseTile : BaseModel
    {
        private string _displayTitle;
        public string DisplayTitle
        {
            get { return _displayTitle; }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // instance raises nothing.
                if (_displayTitle != value)
                {
                    _displayTitle = value;
                    NotifyPropertyChanged("DisplayTitle");
                }
            }
        }

        private string _displayDescription;
        public string DisplayDescription
        {
            get { return _displayDescription; }
            set
            {
                if (_displayDescription != value)
                {
                    _displayDescription = value;
                    NotifyPropertyChanged("DisplayDescription");
                }
            }
        }

        public string RemoteID
        { get; set; }
    }

    /// <summary>
    /// Basic tile model with image
    /// </summary>
    public class BaseImageTile : BaseTile
    {
        /// <summary>
        /// A static, writable field shared by every image tile type rather than a per-tile value.
        /// </summary>
        public static string DefaultProfileDisplayImage = "ms-appx:///Assets/icon-profile.png";

        private Uri _displayImageUri;
        public Uri DisplayImageUri {
            get { return _displayImageUri; }
            set 
            { 
                // Uri's != compares values, so assigning an equal URI held in a new instance
                // raises no notification.
                if (_displayImageUri != value)
                {
                    _displayImageUri = value;
                    NotifyPropertyChanged("DisplayImageUri");
                    // Also raises a change for ImageVisibility, so any binding to a property of
                    // that name re-reads it whenever the URI changes.
                    NotifyPropertyChanged("ImageVisibility");
                } 
            }
        }
    }

    /// <summary>
    /// Basic class representing a group of tiles
    /// </summary>
    public class BaseTileGroup : BaseModel
    {
        private string _displayTitle;
        public string DisplayTitle
        {
            get { return _displayTitle; }
            set
            {
                // Same change-only rule as the tile title: an equal string raises nothing.
                if (_displayTitle != value)
                {
                    _displayTitle = value;
                    NotifyPropertyChanged("DisplayTitle");
                }
            }
        }
    }
}
