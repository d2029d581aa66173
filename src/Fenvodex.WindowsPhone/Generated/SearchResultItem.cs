/*
 * Data holder for one search hit: identifier, weight, title, description, feed and service names,
 * user fields, an Image object alongside a separate image URL string, and display text for
 * metrics.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Fenvodex.Models
{
    public class SearchResultItem
    {
        public string remoteid { get; set; }

        public double weight { get; set; }

        public string title { get; set; }


        public string description { get; set; }


        public string feedType { get; set; }

        public string service { get; set; }

        public string userid { get; set; }


        public string username { get; set; }


        public Image image { get; set; }


        public string imageURL { get; set; }


        public string magazineAuthor { get; set; }


        public string metricsDisplay { get; set; }

    }
}
