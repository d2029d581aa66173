/*
 * Plain data holder for an author's names, ids, description, avatar image and service, with no
 * behaviour of its own.
 */
namespace Fenvodex.Models
{

    public class Author
    {
        public string authorDisplayName { get; set; }
        public string authorUsername { get; set; }
        public string userid { get; set; }
        public string authorDescription { get; set; }
        public Image authorImage { get; set; }
        public string serviceName { get; set; }
        public string authorID { get; set; }
    }
}
