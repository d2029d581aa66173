/*
 * Image metadata with URLs at several sizes, original dimensions and a comma-separated hint
 * string, plus computed values for display. Each URL property picks the first non-null size in its
 * own order and passes it through Cdn.GenerateImageUrl; the Uri variants convert that string.
 * Height properties combine the aspect ratio or the current window bounds with fixed margins and
 * the app's tab bar header height. ImageHints parses the hint string into flags, a focal point and
 * a crop rectangle.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Fenvodex.Device;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;

namespace Fenvodex.Models
{
    public class Image : BaseModel
    {
        private const double kDefaultMargin = 14d;
        private const double kBottomAppBarHeight = 24d;
        public static readonly Uri DefaultAvatarUri = new Uri("ms-appx:///Assets/avatar-default.png");
        /// <summary>
        /// Read once, when the type is first used. The value is 0 if the app resources have no
        /// PrimaryTabBarHeaderHeight.
        /// </summary>
        private static readonly double kPageHeaderHeight = Windows.UI.Xaml.Application.Current.Resources.ContainsKey("PrimaryTabBarHeaderHeight") ? (double) Windows.UI.Xaml.Application.Current.Resources["PrimaryTabBarHeaderHeight"] : 0;
        private ImageHints _hints;

        public string xlargeURL { get; set; }
        public string largeURL { get; set; }
        public string mediumURL { get; set; }
        public string smallURL { get; set; }
        public string imageURL { get; set; }

        public long? original_width { get; set; }
        public long? original_height { get; set; }
        public string original_hints { get; set; }


        public string DisplayUrl
        {
            get
            {
                // Prefers medium, then large, small and xlarge, and finally imageURL.
                return Cdn.GenerateImageUrl(mediumURL ?? largeURL ?? smallURL ?? xlargeURL ?? imageURL);
            }
        }

        public Uri DisplayUri
        {
            get { return ConvertUtils.UriFromString(DisplayUrl); }
        }

        /// <summary>
        /// Created on first read and then cached. It copies the hints and dimensions at that
        /// moment, so later changes to the original_ fields are not reflected.
        /// </summary>
        public ImageHints Hints
        {
            get
            {
                if (_hints == null)
                {
                    _hints = new ImageHints(this);
                }
                return _hints;
            }
        }

        public string LargeDisplayUrl
        {
            get
            {
                // Uses only large or xlarge; LargeDisplayUrlWithFallback also tries medium and
                // small.
                return Cdn.GenerateImageUrl(largeURL ?? xlargeURL);
            }
        }

        public Uri LargeDisplayUri
        {
            get { return ConvertUtils.UriFromString(LargeDisplayUrl); }
        }

        public string LargeDisplayUrlWithFallback
        {
            get
            {
                return Cdn.GenerateImageUrl(largeURL ?? xlargeURL ?? mediumURL ?? smallURL);
            }
        }

        public string OriginalLargeDisplayUrlWithFallback
        {
            get
            {
                // Same order as LargeDisplayUrlWithFallback, but returns the raw URL without
                // passing it through Cdn.GenerateImageUrl.
                return largeURL ?? xlargeURL ?? mediumURL ?? smallURL;
            }
        }

        public Uri LargeDisplayUriWithFallback
        {
            get { return ConvertUtils.UriFromString(LargeDisplayUrlWithFallback); }
        }

        public string SmallDisplayUrl
        {
            get
            {
                // Uses only small, then medium; larger sizes are never chosen.
                return Cdn.GenerateImageUrl(smallURL ?? mediumURL);
            }
        }

        public Uri SmallDisplayUri
        {
            get { return ConvertUtils.UriFromString(SmallDisplayUrl); }
        }

        public double AspectRatio
        {
            get
            {
                // Width divided by height, so 1200 by 800 gives 1.5. NaN when either dimension is
                // missing.
                if (original_height != null && original_width != null)
                {
                    return ((long)original_width) / ((double)original_height.Value);
                }
                return Double.NaN;
            }
        }

        public double DisplayHeight
        {
            get
            {
                if (AspectRatio != Double.NaN)
                {
                    // Fits the image to the visible width minus a 14-unit margin on each side. A
                    // 400-wide display and a ratio of 1.5 give (400 - 28) / 1.5 = 248.
                    double displayWidth = DeviceInfo.DisplayVisibleBounds.Width;
                    return (displayWidth - 2 * kDefaultMargin) / AspectRatio;
                }
                return Double.NaN;
            }
        }

        public double FullScreenDisplayHeight
        {
            get
            {
                var bounds = Windows.UI.Xaml.Window.Current.Bounds;
                // For example, a window height of 800 with a 48 header gives 800 - 48 - 28 - 24 =
                // 700, and TallDisplayHeight is then 560.
                return bounds.Height - kPageHeaderHeight - 2 * kDefaultMargin - kBottomAppBarHeight;
            }
        }

        public double TallDisplayHeight
        {
            get
            {
                return FullScreenDisplayHeight * 4 / 5;
            }
        }

        public double CoverStoriesCoverItemDisplayHeight
        {
            get
            {
                var bounds = Windows.UI.Xaml.Window.Current.Bounds;
                // Same as FullScreenDisplayHeight without the margins: 800 - 48 - 24 = 728.
                return bounds.Height - kPageHeaderHeight - kBottomAppBarHeight;
            }
        }
    }

    public class ImageHints
    {
        private double? _width;
        private double? _height;
        private HashSet<string> _splitHints;

        public ImageHints(Image image)
        {
            // Starts empty so that HasMatch and GetPrefixed still work when the image or its hints
            // are missing.
            _splitHints = new HashSet<string>();
            if (image != null)
            {
                if (!string.IsNullOrEmpty(image.original_hints))
                {
                    _splitHints = new HashSet<string>(image.original_hints.Split(','));
                }
                _width = image.original_width;
                _height = image.original_height;
            }
        }

        public bool HasMatch(string hint)
        {
            // Exact, case-sensitive match against one comma-separated entry; spaces around entries
            // are not trimmed.
            return _splitHints.Contains(hint);
        }

        public string GetPrefixed(string hintPrefix)
        {
            // Returns the first entry that starts with the prefix. HashSet has no defined order,
            // so when several entries match, which one is returned is not fixed.
            foreach (string s in _splitHints)
            {
                if (s.StartsWith(hintPrefix))
                {
                    return s;
                }
            }
            return null;
        }

        public bool IsColor
        {
            get { return HasMatch("color"); }
        }

        public bool IsDark
        {
            get { return HasMatch("dark"); }
        }

        public bool IsHiRes
        {
            get { return HasMatch("hires"); }
        }

        public bool IsNoCrop
        {
            get { return HasMatch("nocrop"); }
        }

        public bool IsPhoto
        {
            get { return HasMatch("photo"); }
        }

        public bool IsStill
        {
            get { return HasMatch("still"); }
        }

        public Point? FocalRatio
        {
            get
            {
                string focusHint = GetPrefixed("focus");
                if (!string.IsNullOrEmpty(focusHint) && _width.HasValue && _height.HasValue)
                {
                    // Expects three dash-separated parts and divides the last two by the original
                    // size. For example, "focus-300-200" on a 1200 by 800 image gives (0.25,
                    // 0.25). Returns null if either dimension or the hint is missing.
                    string[] data = focusHint.Split('-');
                    if (data.Length == 3)
                    {
                        var focusX = double.Parse(data[1]);
                        var focusY = double.Parse(data[2]);
                        return new Point(focusX / _width.Value, focusY / _height.Value);
                    }
                }
                return null;
            }
        }

        public Rect? CropRect
        {
            get
            {
                Rect? cropRect = null;
                var cropHint = GetPrefixed("crop");
                if (!String.IsNullOrEmpty(cropHint))
                {
                    // Needs five dash-separated parts, read as x, y, width and height, so
                    // "crop-10-20-300-200" gives Rect(10, 20, 300, 200). Any other count yields
                    // null.
                    var cropRectParts = cropHint.Split('-');
                    if (cropRectParts.Length == 5)
                    {
                        cropRect = new Rect(
                            double.Parse(cropRectParts[1]),
                            double.Parse(cropRectParts[2]),
                            double.Parse(cropRectParts[3]),
                            double.Parse(cropRectParts[4]));
                    }
                }
                return cropRect;
            }
        }
    }
}
