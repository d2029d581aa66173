/*
 * Bindable models for flyout tiles. A tile's Size decides how many grid units it spans. Width and
 * Height multiply those spans by the tile unit from PhoneFlyoutConstants. The image, glyph and
 * text setters call NotifyPropertyChanged only on real changes. A tile row is simply an observable
 * collection of tiles.
 */
using Newtonsoft.Json;
using System;
using Windows.UI;
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutTile : Fenvodex.Models.BaseModel
    {
        /// <summary>
        /// Large and Small have no case of their own in the span switches. They fall to the default
        /// and span two units by two.
        /// </summary>
        public enum Sizes
        {
            Square,
            Wide,
            WideShort,
            Large,
            Small
        };
        /// <summary>
        /// Opaque dark gray. BackgroundColor does not start with this value; it starts as the
        /// default Color unless it is assigned.
        /// </summary>
        public static readonly Color DefaultBackgroundColor = Color.FromArgb(255, 34, 34, 34);

        /// <summary>
        /// Size raises no notification. Spans, Width and Height are read again only when the whole
        /// tile is rebound.
        /// </summary>
        public Sizes Size { get; set; }

        private Uri _backgroundImage;
        public Uri BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                if (_backgroundImage != value)
                {
                    _backgroundImage = value;
                    NotifyPropertyChanged("BackgroundImage");
                    // BackgroundImageVisible is derived from the image, so it is announced here as
                    // well. Without this, a bound image area would keep its old visibility.
                    NotifyPropertyChanged("BackgroundImageVisible");
                }
            }
        }

        public Color BackgroundColor { get; set; }

        private string _iconGlyph;
        public string IconGlyph
        {
            get { return _iconGlyph; }
            set
            {
                if (_iconGlyph != value)
                {
                    _iconGlyph = value;
                    NotifyPropertyChanged("IconGlyph");
                }
            }
        }

        private string _textTitle;
        public string TextTitle
        {
            get { return _textTitle; }
            set
            {
                if (_textTitle != value)
                {
                    _textTitle = value;
                    NotifyPropertyChanged("TextTitle");
                }
            }
        }

        private string _textSubtitle;
        public string TextSubtitle
        {
            get { return _textSubtitle; }
            set
            {
                if (_textSubtitle != value)
                {
                    _textSubtitle = value;
                    NotifyPropertyChanged("TextSubtitle");
                }
            }
        }

        private string _textBottom;
        public string TextBottom
        {
            get { return _textBottom; }
            set
            {
                if (_textBottom != value)
                {
                    _textBottom = value;
                    NotifyPropertyChanged("TextBottom");
                }
            }
        }

        public string NavigateRoute { get; set; }
        public string SectionID { get; set; }

        public int RowSpan
        {
            get
            {
                // WideShort is one unit high; every other size is two.
                switch (Size)
                {
                    case Sizes.WideShort:
                        return 1;
                    case Sizes.Wide:
                    case Sizes.Square:
                    default:
                        return 2;
                }
            }
        }

        public int ColSpan
        {
            get
            {
                // Wide and WideShort span four columns; every other size spans two.
                switch (Size)
                {
                    case Sizes.Wide:
                    case Sizes.WideShort:
                        return 4;
                    case Sizes.Square:
                    default:
                        return 2;
                }
            }
        }

        /// <summary>
        /// Example: a Wide tile spans 4 columns and 2 rows, so it is 4 units wide and 2 units high.
        /// A WideShort tile is 4 by 1, and a Square tile is 2 by 2.
        /// </summary>
        public double Width
        {
            get { return ColSpan * PhoneFlyoutConstants.TileUnitWidthHeight; }
        }

        public double Height
        {
            get { return RowSpan * PhoneFlyoutConstants.TileUnitWidthHeight; }
        }

        /// <summary>
        /// Uniform margin on all four sides, unlike the left-only grid margin of pivots and tile
        /// groups.
        /// </summary>
        public Thickness TileMargin
        {
            get { return new Thickness(PhoneFlyoutConstants.TileMargin); }
        }

        /// <summary>
        /// Collapsed, not hidden, when there is no image, so the image area takes no layout space.
        /// </summary>
        public Visibility BackgroundImageVisible
        {
            get { return (BackgroundImage != null) ? Visibility.Visible : Visibility.Collapsed; }
        }
    }

    /// <summary>
    /// Holds the tiles of one row. The collection is created in the constructor, so it starts empty
    /// and not null.
    /// </summary>
    public class PhoneFlyoutTileRow : Fenvodex.Models.BaseModel
    {
        public System.Collections.ObjectModel.ObservableCollection<PhoneFlyoutTile> Tiles { get; set; }

        public PhoneFlyoutTileRow()
        {
            Tiles = new System.Collections.ObjectModel.ObservableCollection<PhoneFlyoutTile>();
        }
    }
}
