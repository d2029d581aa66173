/*
 * One profile statistic with a display name, string value, type and raw integer. The nested Type
 * constants give four type strings, with Followers spelled as the singular "follower".
 */
namespace Fenvodex.Models
{
    public class ProfileMetric
    {
        public static class Type
        {
            public const string Articles = "articles";
            public const string Followers = "follower";
            public const string PageFlips = "pageflips";
            public const string Readers = "readers";
        }

        public string displayName { get; set; }
        public string value { get; set; }
        public string type { get; set; }
        public int raw { get; set; }
    }
}
