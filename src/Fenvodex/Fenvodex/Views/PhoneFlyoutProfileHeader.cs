/*
 * Bindable model for the flyout profile header. User name, description and avatar URL each call
 * NotifyPropertyChanged only when the new value differs. The width comes from the tile grid
 * constants.
 */
using Windows.UI;
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutProfileHeader : Fenvodex.Models.BaseModel
    {
        private string _userName;
        private string _userDescription;
        private string _userAvatarUrl;

        /// <summary>
        /// The tile unit count times the unit size. For example, 8 units of 10 each would give 80.
        /// The width changes with either constant and raises no notification.
        /// </summary>
        public double Width { get { return PhoneFlyoutConstants.TileUnitCount * PhoneFlyoutConstants.TileUnitWidthHeight; } }

        /// <summary>
        /// Each of the three setters compares by string value first, so assigning the same text
        /// again raises no notification.
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    NotifyPropertyChanged("UserName");
                }
            }
        }

        public string UserDescription
        {
            get { return _userDescription; }
            set
            {
                if (_userDescription != value)
                {
                    _userDescription = value;
                    NotifyPropertyChanged("UserDescription");
                }
            }
        }

        public string UserAvatarUrl
        {
            get { return _userAvatarUrl; }
            set
            {
                if (_userAvatarUrl != value)
                {
                    _userAvatarUrl = value;
                    NotifyPropertyChanged("UserAvatarUrl");
                }
            }
        }
    }
}
