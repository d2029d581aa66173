/*
 * Picks the template for each item in the recommended list from the RecommendedTile's DisplayType,
 * which the view copies from the group kind. Anything that is not a RecommendedTile, or whose
 * DisplayType is none of Magazine, Topic or Follow, gets BlankTemplate.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.HomeFeed
{
    public class RecommendedViewItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate MagazineItemTemplate { get; set; }
        public DataTemplate TopicItemTemplate { get; set; }
        public DataTemplate FollowItemTemplate { get; set; }

        /// <summary>
        /// Each kind is tested in turn, and the first match returns its template.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            var item = data as RecommendedTile;
            if (item == null)
            {
                return BlankTemplate;
            }
            if (item.DisplayType == RecommendedTile.ItemType.Magazine)
            {
                return MagazineItemTemplate;
            }
            if (item.DisplayType == RecommendedTile.ItemType.Topic)
            {
                return TopicItemTemplate;
            }
            if (item.DisplayType == RecommendedTile.ItemType.Follow)
            {
                return FollowItemTemplate;
            }
            return BlankTemplate;
        }
    }
}
