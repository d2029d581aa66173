/*
 * Checks how an item reaches the detail page and which items the magazine-style page can show.
 * Navigation passes only the item id as a string, and the detail page looks the item up again from
 * that id.
 */
using Fenvodex.Models;
using Fenvodex.Views;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class DetailNavigationTests
    {
        [Fact]
        public void AnOpenedItemIsPassedByIdAndFoundAgainByTheDetailPage()
        {
            var item = new Item { id = "detail-test-1", title = "Story" };

            string parameter = DetailPage.ItemToNavigationParameter(item);

            Assert.Equal("detail-test-1", parameter);
            // Assert.Same requires the lookup to return the very instance created above. An
            // unknown id gives a new item carrying that id, and an empty string gives null.
            Assert.Same(item, DetailPage.NavigationParameterToItem(parameter));

            Item unknown = DetailPage.NavigationParameterToItem("detail-test-unknown");
            Assert.Equal("detail-test-unknown", unknown.id);
            Assert.Null(DetailPage.NavigationParameterToItem(string.Empty));
        }

        [Fact]
        public void FlipmagShowsMagazineArticlesWithASourceAndRssText()
        {
            Assert.True(FlipmagPage.CanDisplayInFlipmag(new Item { sourceMagazineURL = "http://mag.example/?tml=a.tml", sourceURL = "http://news.example/a" }));
            Assert.True(FlipmagPage.CanDisplayInFlipmag(new Item { rssText = "<p>text</p>" }));
            // A magazine URL qualifies only together with a source URL; RSS text alone is enough.
            Assert.False(FlipmagPage.CanDisplayInFlipmag(new Item { sourceMagazineURL = "http://mag.example/?tml=a.tml" }));
            Assert.False(FlipmagPage.CanDisplayInFlipmag(new Item { sourceURL = "http://news.example/a" }));
        }
    }
}
