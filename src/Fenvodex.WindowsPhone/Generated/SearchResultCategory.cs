/*
 * Data holder for one category of search results: a title and category key, a more-results value,
 * the list of SearchResultItem entries, and per-result fields such as weight and image URL.
 */
using System.Collections.Generic;
namespace Fenvodex.Models
{
    public class SearchResultCategory
    {
        public string categoryTitle { get; set; }
        public string category { get; set; }
        public string moreResult { get; set; }
        public List<SearchResultItem> searchResultItems { get; set; }

        public string remoteid { get; set; }
        public double weight { get; set; }
        public string title { get; set; }
        public string description { get; set; }


        public string feedType { get; set; }
        public string imageURL { get; set; }
    }
}
