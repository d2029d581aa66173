/*
 * A plain tile that adds a group identifier to the base tile's title fields.
 */
using Fenvodex.Models;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideCategoryTile : BaseTile
    {
        public string GroupId { get; set; }
    }
}
