/*
 * Bit flags that describe an item's type and content. Each of the 17 flags has its own bit, 0
 * through 16, so any mix can be combined with | into one long without overlap. For example, a
 * portrait post with an image is TYPE_POST | HAS_IMAGE | IMAGE_PORTRAIT = 2 + 1024 + 8192 = 9218.
 */
using Windows.UI.Xaml;

namespace Fenvodex.Views.Items
{
    public class ItemTemplateCriteria
    {
        public static readonly long TYPE_IMAGE = 1 << 0;
        public static readonly long TYPE_POST = 1 << 1;
        public static readonly long TYPE_ALBUM = 1 << 2;
        public static readonly long TYPE_VIDEO = 1 << 3;
        public static readonly long TYPE_AUDIO = 1 << 4;
        public static readonly long TYPE_STATUS = 1 << 5;
        public static readonly long TYPE_SECTION_COVER = 1 << 6;
        public static readonly long TYPE_GROUP = 1 << 7;
        public static readonly long TYPE_SECTION = 1 << 8;
        public static readonly long TYPE_NOTIFICATION = 1 << 9;
        public static readonly long HAS_IMAGE = 1 << 10;
        public static readonly long HAS_HEADLINE = 1 << 11;
        public static readonly long HAS_EXCERPT = 1 << 12;
        public static readonly long IMAGE_PORTRAIT = 1 << 13;
        public static readonly long IMAGE_LANDSCAPE = 1 << 14;
        public static readonly long TYPE_TOPIC = 1 << 15;
        public static readonly long TYPE_FORDER = 1 << 16;
    }
}
