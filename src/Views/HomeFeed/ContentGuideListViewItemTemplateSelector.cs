/*
 * Chooses the XAML data template for each content guide list item by tile type: brick tiles get
 * BrickItemTemplate, follow-button tiles get FollowItemTemplate, and any other type gets
 * BlankTemplate.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideListViewItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate BrickItemTemplate { get; set; }
        public DataTemplate FollowItemTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            var tile = data as ContentGuideSectionTile;
            // A null item, or one that is not a tile, casts to null and falls back to
            // BlankTemplate.
            if (tile == null)
            {
                return BlankTemplate;
            }
            if (tile.Type == ContentGuideSectionTile.ItemType.WithBrick)
            {
                return BrickItemTemplate;
            }
            if (tile.Type == ContentGuideSectionTile.ItemType.WithFollowButton)
            {
                return FollowItemTemplate;
            }
            return BlankTemplate;
        }
    }
}
