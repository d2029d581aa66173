/*
 * Plain topic models: a topic whose display title falls back from title to sectionTitle, a topic
 * group with child topics, and a holder for a list of default fallback images.
 */
using System.Collections.Generic;

namespace Fenvodex.Models
{
    public class Topic : BaseModel
    {
        public string remoteid { get; set; }
        public string sectionTitle { get; set; }
        public string title { get; set; }
        public string feedType { get; set; }
        public Image brick { get; set; }

        public string DisplayTitle
        {
            get
            {
                // The ?? operator skips only null, so an empty title is returned as it is.
                return title ?? sectionTitle;
            }
        }
    }

    public class TopicGroup : Topic
    {
        public IList<Topic> children { get; set; }
    }

    public class TopicDefaultFallbackImagesModel
    {
        public IList<Image> defaultImages;
    }
}
