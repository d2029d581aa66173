/*
 * Two tile models: a category picker image tile with service, image URL and title, and a
 * selectable topic tile that notifies when its selection changes and estimates its button width
 * from the length of its display title.
 */
namespace Fenvodex.Views.HomeFeed
{
    public class CategoryPickerTile : BaseImageTile
    {
        public string Service { get; set; }
        public string ImageURL { get; set; }
        public string Title { get; set; }
    }

    public class TopicPickerTile : BaseTile
    {
        private const int kPixelsPerChar = 12;
        private const int kMarginBetweenBorderAndLabel = 43; // kMarginOfLabelInsideButton * 2 + kWidthOfCheckmark + kRightMarginOfCheckmark
        private const int kButtonMargin = 16;

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public string SectionTitle { get; set; }
        public string Title { get; set; }
        public string FeedType { get; set; }
        public Models.Image Brick { get; set; }

        public int EstimatedWidth
        {
            get
            {
                // Assumes 12 px per character plus 43 px inside the button and 16 px outside it; a
                // 10-character title gives 10*12+43+16 = 179. Throws if DisplayTitle is null.
                return DisplayTitle.Length*kPixelsPerChar+kMarginBetweenBorderAndLabel+kButtonMargin;
            }
        }
    }
}
