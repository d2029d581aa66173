/*
 * Plain data model for a magazine, derived from BaseModel, with text fields, identifiers,
 * visibility and sharing flags, a cover item id, an image and an author. Every member is an
 * auto-property with no logic of its own.
 */
namespace Fenvodex.Models
{
    public class Magazine : BaseModel
    {
        public string title { get; set; }
        public string sectionTitle { get; set; }

        public string description { get; set; }

        public string remoteid { get; set; }

        public bool magazineCanChangeVisibility { get; set; }

        public string magazineCoverItemId { get; set; }

        public string socialId { get; set; }

        public string feedType { get; set; }

        public string magazineVisibility { get; set; }

        public string magazineCategory { get; set; }

        public string service { get; set; }

        public string magazineTarget { get; set; }

        public bool canShare { get; set; }


        public Image image { get; set; }

        public Author author { get; set; }
    }
}
