/*
 * Image tile for a carousel entry that is either a normal magazine item or a view-more entry; its
 * outer and inner widths and its margin raise change notifications when they change, so bindings
 * can resize a tile that is already shown.
 */
using Windows.UI.Xaml;

namespace Fenvodex.Views.HomeFeed
{
    public class MagazineCarouselTile : BaseImageTile
    {
        public enum ItemType
        {
            Normal,
            ViewMore
        }

        private double _outerWidth;      // contain everything in
        private double _innerWidth;      // curved edge to curved edge;

        private Thickness _margin;

        public ItemType Type { get; set; }

        public double OuterWidth
        {
            get { return _outerWidth; }
            set
            {
                // NaN never equals itself, so assigning NaN always raises a notification, even
                // when the width is already NaN.
                if (_outerWidth != value)
                {
                    _outerWidth = value;
                    NotifyPropertyChanged("OuterWidth");
                }
            }
        }

        public double InnerWidth
        {
            get { return _innerWidth; }
            set
            {
                if (_innerWidth != value)
                {
                    _innerWidth = value;
                    NotifyPropertyChanged("InnerWidth");
                }
            }
        }

        public Thickness Margin
        {
            get { return _margin; }
            set 
            {
                // Thickness equality compares all four sides, so assigning an equal Thickness
                // raises nothing.
                if (_margin != value)
                {
                    _margin = value;
                    NotifyPropertyChanged("Margin");
                } 
            }
        }
    }
}
