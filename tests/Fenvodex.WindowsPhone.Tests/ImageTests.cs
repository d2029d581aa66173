/*
 * Checks the image model: which size URL each display property picks, the width-over-height aspect
 * ratio, and how the comma-separated hints string becomes flags, a focal point and a crop
 * rectangle.
 */
using System;
using Fenvodex.Models;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class ImageTests
    {
        [Fact]
        public void DisplayUrlsPickTheBestSizeAvailable()
        {
            var image = new Image
            {
                xlargeURL = "http://img.example/xl.jpg",
                largeURL = "http://img.example/l.jpg",
                smallURL = "http://img.example/s.jpg",
                imageURL = "http://img.example/i.jpg",
            };
            // With no medium URL, DisplayUrl takes the large one. Setting a medium URL later makes
            // DisplayUrl prefer it.
            Assert.Equal("http://img.example/l.jpg", image.DisplayUrl);
            Assert.Equal("http://img.example/l.jpg", image.LargeDisplayUrl);
            Assert.Equal("http://img.example/s.jpg", image.SmallDisplayUrl);
            Assert.Equal(new Uri("http://img.example/s.jpg"), image.SmallDisplayUri);

            image.mediumURL = "http://img.example/m.jpg";
            Assert.Equal("http://img.example/m.jpg", image.DisplayUrl);

            var bare = new Image { imageURL = "http://img.example/i.jpg" };
            Assert.Equal("http://img.example/i.jpg", bare.DisplayUrl);
            // With only imageURL set, DisplayUrl falls back to it, but the size-specific
            // properties return null, the fallback variant included.
            Assert.Null(bare.LargeDisplayUri);
            Assert.Null(bare.SmallDisplayUri);
            Assert.Null(bare.LargeDisplayUrlWithFallback);
        }

        [Fact]
        public void AspectRatioIsWidthOverHeightOrNaN()
        {
            Assert.Equal(2.0, new Image { original_width = 1000, original_height = 500 }.AspectRatio);
            // An unset height gives NaN, not infinity.
            Assert.True(double.IsNaN(new Image { original_width = 1000 }.AspectRatio));
        }

        [Fact]
        public void HintsGiveFlagsFocusAndCrop()
        {
            var image = new Image { original_width = 600, original_height = 100, original_hints = "color,dark,focus-300-50,crop-10-20-300-200" };
            ImageHints hints = image.Hints;

            Assert.True(hints.IsColor);
            Assert.True(hints.IsDark);
            Assert.False(hints.IsPhoto);
            // Focus 300-50 on a 600 by 100 image gives 300/600 = 0.5 and 50/100 = 0.5, so the
            // focus is a fraction of the original size. Crop keeps its raw pixel values.
            Assert.Equal(0.5, hints.FocalRatio.Value.X);
            Assert.Equal(0.5, hints.FocalRatio.Value.Y);
            Assert.Equal(10, hints.CropRect.Value.X);
            Assert.Equal(20, hints.CropRect.Value.Y);
            Assert.Equal(300, hints.CropRect.Value.Width);
            Assert.Equal(200, hints.CropRect.Value.Height);

            // Without an original size the focal point is null. The two-number crop also gives
            // null.
            var noSize = new ImageHints(new Image { original_hints = "focus-300-50,crop-1-2" });
            Assert.Null(noSize.FocalRatio);
            Assert.Null(noSize.CropRect);

            // With a null image no flag is set and there is no crop.
            var none = new ImageHints(null);
            Assert.False(none.IsNoCrop);
            Assert.Null(none.CropRect);
        }
    }
}
