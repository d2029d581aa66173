/*
 * Checks image URL rewriting: null passes through, and hosts other than the app's image CDN stay
 * unchanged.
 */
using Fenvodex.Services;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class CdnTests
    {
        [Fact]
        public void GenerateImageUrlMovesFenvodexCdnImagesToOneMirrorAndLeavesOthersAlone()
        {
            Assert.Null(Cdn.GenerateImageUrl(null));
            Assert.Equal("http://images.other.example/a.jpg", Cdn.GenerateImageUrl("http://images.other.example/a.jpg"));

            string fromHttp = Cdn.GenerateImageUrl("http://cdn.example/img/a.jpg");
            string fromHttps = Cdn.GenerateImageUrl("https://cdn.example/img/a.jpg");
            // The http and https forms must land on the same mirror. Either mirror form is
            // accepted, one of them with an image-format query appended.
            Assert.Equal(fromHttp, fromHttps);
            Assert.Contains(fromHttp, new[] { "http://qiniu-cdn.example/img/a.jpg?imageMogr2/format/jpg", "http://cnc-cdn.example/img/a.jpg" });
        }
    }
}
