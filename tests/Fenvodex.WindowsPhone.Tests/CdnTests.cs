using System;
using Fenvodex.Models;
using Fenvodex.Services;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class CdnTests
    {
        private const string kQiniuImage = "http://qiniu-cdn.example/img/a.jpg";

        [Fact]
        public void GenerateImageUrlMovesFenvodexCdnImagesToOneMirrorAndLeavesOthersAlone()
        {
            Assert.Null(Cdn.GenerateImageUrl(null));
            Assert.Equal("http://images.other.example/a.jpg", Cdn.GenerateImageUrl("http://images.other.example/a.jpg"));

            string fromHttp = Cdn.GenerateImageUrl("http://cdn.example/img/a.jpg");
            string fromHttps = Cdn.GenerateImageUrl("https://cdn.example/img/a.jpg");
            Assert.Equal(fromHttp, fromHttps);
            Assert.Contains(fromHttp, new[] { "http://qiniu-cdn.example/img/a.jpg?imageMogr2/format/jpg", "http://cnc-cdn.example/img/a.jpg" });
        }

        [Fact]
        public void GenerateImageUriAsksQiniuForAThumbnailNoLargerThanTheSource()
        {
            Uri other = new Uri("http://images.other.example/a.jpg");
            Assert.Same(other, Cdn.GenerateImageUri(other, null, 300, 300, false, false));
            Assert.Null(Cdn.GenerateImageUri(null, null, 300, 300, false, false));

            Assert.Equal("?imageMogr2/thumbnail/!301x200r/format/png",
                Cdn.GenerateImageUri(new Uri(kQiniuImage), null, 300.2, 199.5, true, false).Query);

            var small = new Image { original_width = 200, original_height = 100 };
            Assert.Equal("?imageMogr2/thumbnail/!200x100r/format/jpg",
                Cdn.GenerateImageUri(new Uri(kQiniuImage), small, 300, 300, false, true).Query);
        }

        [Fact]
        public void GenerateImageUriCropsAroundTheFocusPoint()
        {
            // wide image, focus on the right: the crop window slides right as far as the image allows
            var wide = new Image { original_width = 1000, original_height = 500, original_hints = "photo,focus-800-250" };
            Assert.Equal("?imageMogr2/thumbnail/!300x300r/crop/!300x300a300a0/format/jpg",
                Cdn.GenerateImageUri(new Uri(kQiniuImage), wide, 300, 300, false, true).Query);

            // tall image, focus near the bottom
            var tall = new Image { original_width = 500, original_height = 1000, original_hints = "focus-250-625" };
            Assert.Equal("?imageMogr2/thumbnail/!300x300r/crop/!300x300a0a225/format/png",
                Cdn.GenerateImageUri(new Uri(kQiniuImage), tall, 300, 300, true, true).Query);
        }
    }
}
