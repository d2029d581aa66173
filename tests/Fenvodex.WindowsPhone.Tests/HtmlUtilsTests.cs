/*
 * Checks tag stripping: inline tags vanish, br and p tags become a space even when they carry
 * attributes, plain text passes through, and null stays null.
 */
using Fenvodex.Utils;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class HtmlUtilsTests
    {
        [Fact]
        public void StripHtmlDropsTagsAndTurnsParagraphsAndBreaksIntoSpaces()
        {
            Assert.Equal("Hello world", HtmlUtils.StripHtml("<b>Hello</b><br>world"));
            Assert.Equal(" One Two", HtmlUtils.StripHtml("<p>One<p class=\"x\">Two"));
            Assert.Equal("plain", HtmlUtils.StripHtml("plain"));
            Assert.Null(HtmlUtils.StripHtml(null));
        }
    }
}
