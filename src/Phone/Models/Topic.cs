/*
 * Holds a topic's remote id, section, title, feed type and brick, and exposes DisplayTitle as the
 * title.
 */
namespace Fenvodex.Models
{
    public class Topic
    {
        public string remoteid { get; set; }
        public string sectionTitle { get; set; }
        public string title { get; set; }
        public string feedType { get; set; }
        public Image brick { get; set; }

        public string DisplayTitle
        {
            get { return this.title; }
        }
    }
}
