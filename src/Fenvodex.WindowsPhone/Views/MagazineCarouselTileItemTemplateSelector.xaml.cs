/*
 * Chooses the XAML template for each carousel item from its tile type: Normal and ViewMore tiles
 * get their own templates, and everything else gets the blank one.
 */
using Fenvodex.Views.HomeFeed;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views
{
    public class MagazineCarouselTileItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate NormalItemTemplate { get; set; }
        public DataTemplate ViewMoreItemTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            // The as-cast yields null for null data or any non-tile object, so both cases get
            // BlankTemplate.
            var item = data as MagazineCarouselTile;
            if (item == null) { return BlankTemplate; }

            if (item.Type == MagazineCarouselTile.ItemType.Normal)
            {
                return NormalItemTemplate;
            }
            else if (item.Type == MagazineCarouselTile.ItemType.ViewMore)
            {
                return ViewMoreItemTemplate;
            }

            // Reached by any tile type other than Normal or ViewMore.
            return BlankTemplate;
        }
    }
}
