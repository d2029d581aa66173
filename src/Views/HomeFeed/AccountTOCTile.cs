/*
 * Image tile with a rounding flag and a service name; setting IsRounded to a new value raises a
 * change notification, while setting Service never does.
 */
namespace Fenvodex.Views.HomeFeed
{
    public class AccountTOCTile : BaseImageTile
    {
        private bool _isRounded = false;

        public bool IsRounded
        {
            get { return _isRounded; }
            set
            {
                if (_isRounded != value)
                {
                    _isRounded = value;
                    NotifyPropertyChanged("IsRounded");
                }
            }
        }


        public string Service { get; set; }
    }
}
