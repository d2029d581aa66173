/*
 * Data holder for the social state of one item: nullable counts for comments, likes, shares,
 * followers and aggregated totals, whether the user follows the author, a likes page key, metric
 * names, profile metrics and the individual commentary entries. The nullable types let an absent
 * count stay distinct from zero.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Fenvodex.Models
{

    public class Commentary
    {

        public string id { get; set; }
        public int? commentCount { get; set; }
        public int? likeCount { get; set; }
        public int? shareCount { get; set; }
        public int? itemCount { get; set; }
        public int? allItemsLikeCount { get; set; }
        public int? allItemsCommentCount { get; set; }
        public int? allItemsShareCount { get; set; }
        public int? subscribersCount { get; set; }
        public int? allItemsViewCount { get; set; }
        public int? allItemsFlipCount { get; set; }
        public int? contributorCount { get; set; }
        public int? authorFollowerCount { get; set; }
        public string likesPageKey { get; set; }
        public bool? isFollowingAuthor { get; set; }
        public IList<string> metrics { get; set; }

        public IList<ProfileMetric> profileMetrics { get; set; }

        public IList<CommentaryItem> commentary { get; set; }
    }
}
