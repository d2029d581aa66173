/*
 * Data holder for an item's article: section and partner ids plus two URL strings.
 */
using Newtonsoft.Json;

namespace Fenvodex.Models
{
    public class ItemArticle
    {
        public string sectionID { get; set; }
        public string partnerID { get; set; }
        public string url { get; set; }
        public string urlJson { get; set; }
    }

}
