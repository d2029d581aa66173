/*
 * Maps string icon ids to characters of a bundled symbol font, builds size-34 FontIcon controls
 * from them, and hands out colors from a shuffled palette. GlyphForId looks the id up in the table
 * and can shift the code point to a border or filled variant. IconForId builds on GlyphForId,
 * while IconForGlyph takes a glyph string that has already been resolved. The palette and its
 * cursor are static state shared by every caller of RandomColor.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Utils
{
    class FontUtils
    {
        /// <summary>
        /// Several ids share one code point, so an alias resolves to the same glyph as its partner;
        /// lookups are case-sensitive because the dictionary uses the default string comparer.
        /// </summary>
        static Dictionary<string, char> FontIdsToGlyphs = new Dictionary<string, char>()
        {
            { "comment", '\ue001' },
            { "wincomment", '\ue001' },

            { "star", '\ue002' },

            { "reshare", '\ue003' },
            { "winreshare", '\ue003' },

            { "heart", '\ue004' },
            { "winheart", '\ue004' },

            { "flip", '\ue007' },
            { "winflip", '\ue007' },

            { "add", '\ue007' },

            { "thumbs-up", '\ue009' },

            { "winlist", '\ue00b' },

            { "close", '\ue012' },

            { "winmore", '\ue013' },

            { "home", '\ue030' },
            { "back", '\ue031' },
            { "ribbonstroke", '\ue032' },
            { "ribbonfill", '\ue033' },
            { "ribboncancel", '\ue034' },
            { "search", '\ue035' },
            { "pin", '\ue036' },
            { "unpin", '\ue037' },
            { "flag", '\ue038' },
            { "refresh", '\ue039' },
            { "music", '\ue03a' },
            { "settings", '\ue03b' },
            { "compose", '\ue03c' },
            { "edit", '\ue03c' },
            { "checkmark", '\ue03d' },
            { "camera", '\ue03e' },
            { "bell", '\ue03f' },
            { "unmute", '\ue040' },
            { "mute", '\ue041' },
            { "checkmarkbold", '\ue042' },
            { "defaultavatar", '\ue043' },
            { "logout", '\ue044' },
            { "promotecover", '\ue045' },
            { "cocontributor", '\ue046' },
            { "magazinecocontributor", '\ue046' },
            { "lock", '\ue047' },
            { "magazinelock", '\ue047' },
            { "globe", '\ue049' },
            { "play", '\ue04a' },
            { "pause", '\ue04b' },
            { "next", '\ue04c' },
            { "previous", '\ue04d' },
            { "empty", '\ue04e' },
            { "fivehundredpx", '\ue050' },
            { "facebook", '\ue051' },
            { "flickr", '\ue052' },
            { "ft", '\ue053' },
            { "plus", '\ue054' },
            { "googleplus", '\ue054' },
            { "instagram", '\ue055' },
            { "linkedin", '\ue056' },
            { "nytimes", '\ue057' },
            { "soundcloud", '\ue058' },
            { "tumblr", '\ue059' },
            { "twitter", '\ue05a' },
            { "youtube", '\ue05b' },
            { "fenvodex", '\ue05c' },
            { "weibo", '\ue05d' },
            { "renren", '\ue05e' },
            { "tcweibo", '\ue05f' },
            { "googlereader", '\ue060' },

            { "winshare", '\ue0fd' }
        };

        /// <summary>
        /// Selects which variant of a glyph GlyphForId returns; Normal leaves the table value
        /// unchanged.
        /// </summary>
        public enum GlyphType
        {
            Normal, Border, Filled
        }

        /// <summary>
        /// Returns the glyph as a one-character string, or null when id is null, empty or not in
        /// the table, so callers must check for null before using it.
        /// </summary>
        public static string GlyphForId(string id, GlyphType type = GlyphType.Normal)
        {
            if (!string.IsNullOrEmpty(id) && FontIdsToGlyphs.ContainsKey(id))
            {
                var glyph = FontIdsToGlyphs[id];
                switch (type)
                {
                    case GlyphType.Border:
                        glyph = (char)(glyph + 256);
                        break;
                    case GlyphType.Filled:
                        glyph = (char)(glyph + 512);
                        break;
                }
                return glyph.ToString();
            }
            return null;
        }

        public static FontIcon IconForId(string id)
        {
            // The FontFamily value names the asset file and, after the '#', the family inside it.
            var icon = new FontIcon
            {
                FontFamily = new FontFamily("/Assets/Flipicons-win.ttf#Flipicons-win"),
                FontSize = 34
            };

            // An unknown id leaves Glyph unset, so an icon is still returned but shows no symbol.
            if (GlyphForId(id) != null)
            {
                icon.Glyph = GlyphForId(id);
            }
            return icon;
        }

        public static FontIcon IconForGlyph(string glyph)
        {
            var icon = new FontIcon
            {
                FontFamily = new FontFamily("/Assets/Flipicons-win.ttf#Flipicons-win"),
                FontSize = 34
            };

            // A null glyph likewise yields an empty icon rather than an exception.
            if (glyph != null)
            {
                icon.Glyph = glyph;
            }
            return icon;
        }

        /// <summary>
        /// Starts at -1 so that the first RandomColor call returns index 0.
        /// </summary>
        private static int RandomColorIndex = -1;

        /// <summary>
        /// The shuffle runs once, when the static fields are initialized, so the order can differ
        /// between runs but stays fixed for the life of the process.
        /// </summary>
        private static Color[] RandomColors = new[]
        {
            Colors.Lime,
            Colors.Green,
            Colors.Teal,
            Colors.Cyan,
            Colors.Indigo,
            Colors.Violet,
            Colors.Pink,
            Colors.Magenta,
            Colors.Crimson,
            Colors.Red,
            Colors.Orange,
            Colors.Yellow,
            Colors.Brown,
            Colors.Olive,
            Colors.Sienna
        }.OrderBy(x => new System.Random().Next()).ToArray();

        public static Color RandomColor()
        {
            // Cycles through the shuffled palette instead of drawing at random: with 15 colors,
            // the 16th call returns the same color as the first.
            RandomColorIndex = (RandomColorIndex + 1) % RandomColors.Length;
            return RandomColors[RandomColorIndex];
        }
    }
}
