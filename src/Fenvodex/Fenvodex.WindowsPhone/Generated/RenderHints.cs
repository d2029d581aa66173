/*
 * Layout hints for rendering a page: a type, page index, background image and colors, a row limit,
 * and a nullable flag whose null means unset.
 */
namespace Fenvodex.Models
{
    public class RenderHints
    {
        public string type { get; set; }
        public int pageIndex { get; set; }
        public Image backgroundImage { get; set; }
        public string backgroundColor { get; set; }
        public string dividerColor { get; set; }
        public string textColor { get; set; }
        public string titleColor { get; set; }
        public int maxRowCount { get; set; }
        public bool? hackAMoleEnabled { get; set; }
    }
}
