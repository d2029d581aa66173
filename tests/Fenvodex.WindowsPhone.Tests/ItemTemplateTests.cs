/*
 * Checks how a feed item becomes a bit set of template criteria and how a picker matches those
 * bits. GetCriteriaForItem combines one type flag with flags for headline, image, image shape and
 * excerpt. A picker collects required flags and matches an item whose criteria contain all of
 * them.
 */
using Fenvodex.Models;
using Fenvodex.Views.Items;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class ItemTemplateTests
    {
        /// <summary>
        /// Without its markup this text is long enough to set HAS_EXCERPT, unlike the short excerpt
        /// used further down.
        /// </summary>
        private const string kLongExcerpt = "<p>A story that is long enough to show an excerpt.</p>";

        /// <summary>
        /// The medium URL makes the image count as present. The given original size drives the
        /// shape flags.
        /// </summary>
        private static Image ImageOfSize(long width, long height)
        {
            return new Image { mediumURL = "http://img.example/a.jpg", original_width = width, original_height = height };
        }

        [Fact]
        public void CriteriaNameTheItemTypeAndUnknownTypesCountAsPosts()
        {
            Assert.Equal(ItemTemplateCriteria.TYPE_IMAGE, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Image }));
            Assert.Equal(ItemTemplateCriteria.TYPE_STATUS, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Status }));
            Assert.Equal(ItemTemplateCriteria.TYPE_GROUP, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Group }));
            Assert.Equal(ItemTemplateCriteria.TYPE_SECTION, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Section }));
            Assert.Equal(ItemTemplateCriteria.TYPE_NOTIFICATION, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Notification }));
            Assert.Equal(ItemTemplateCriteria.TYPE_TOPIC, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Topic }));
            Assert.Equal(ItemTemplateCriteria.TYPE_FORDER, ItemTemplatePicker.GetCriteriaForItem(new Item { type = Item.Type.Folder }));
            // An unknown type and a missing type both give the post flag. A null item gives zero,
            // with no flags at all.
            Assert.Equal(ItemTemplateCriteria.TYPE_POST, ItemTemplatePicker.GetCriteriaForItem(new Item { type = "somethingNew" }));
            Assert.Equal(ItemTemplateCriteria.TYPE_POST, ItemTemplatePicker.GetCriteriaForItem(new Item()));
            Assert.Equal(0L, ItemTemplatePicker.GetCriteriaForItem(null));
        }

        [Fact]
        public void CriteriaDescribeHeadlineImageShapeAndExcerpt()
        {
            // 1300 by 1000 is wider than tall, so IMAGE_LANDSCAPE is set. The title sets
            // HAS_HEADLINE.
            long landscape = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", title = "T", image = ImageOfSize(1300, 1000), excerptText = kLongExcerpt });
            Assert.Equal(ItemTemplateCriteria.TYPE_POST | ItemTemplateCriteria.HAS_HEADLINE | ItemTemplateCriteria.HAS_IMAGE
                | ItemTemplateCriteria.IMAGE_LANDSCAPE | ItemTemplateCriteria.HAS_EXCERPT, landscape);

            // inlineImage sets HAS_IMAGE just as image does. 700 by 1000 is taller than wide, so
            // IMAGE_PORTRAIT is set.
            long portrait = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", inlineImage = ImageOfSize(700, 1000) });
            Assert.Equal(ItemTemplateCriteria.TYPE_POST | ItemTemplateCriteria.HAS_IMAGE | ItemTemplateCriteria.IMAGE_PORTRAIT, portrait);

            // A square image sets neither shape flag.
            long square = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", image = ImageOfSize(1000, 1000) });
            Assert.Equal(ItemTemplateCriteria.TYPE_POST | ItemTemplateCriteria.HAS_IMAGE, square);

            // an image without any address is no image; the excerpt is measured without its markup
            long bare = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", image = new Image(), excerptText = "<p><b>Only twenty-four chars</b></p>" });
            Assert.Equal(ItemTemplateCriteria.TYPE_POST, bare);
        }

        [Fact]
        public void APickerMatchesOnlyItemsWithAllItsRequiredCriteria()
        {
            var completePortraitPost = new ItemTemplatePicker();
            completePortraitPost.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            completePortraitPost.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            completePortraitPost.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            completePortraitPost.AddRequiredCriteria(ItemTemplateCriteria.IMAGE_PORTRAIT);

            // The portrait post also carries an excerpt the picker does not require; extra bits do
            // not prevent a match.
            long portraitPost = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", title = "T", image = ImageOfSize(600, 1000), excerptText = kLongExcerpt });
            long landscapePost = ItemTemplatePicker.GetCriteriaForItem(new Item { type = "post", title = "T", image = ImageOfSize(1600, 1000) });

            Assert.True(completePortraitPost.ItemMatchesCriteria(portraitPost));
            // The landscape post has type, image and headline but lacks IMAGE_PORTRAIT, and that
            // single missing flag fails the match.
            Assert.False(completePortraitPost.ItemMatchesCriteria(landscapePost));
            // A picker with no required flags matches even an item whose criteria are zero.
            Assert.True(new ItemTemplatePicker().ItemMatchesCriteria(0));
        }
    }
}
