/*
 * Picks a group header style for each group of items, based on whether the group's title is empty.
 */
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Items
{
    public class ItemGroupStyleSelector : GroupStyleSelector
    {
        public GroupStyle BlankHeaderStyle { get; set; }
        public GroupStyle GroupHeaderStyle { get; set; }

        protected override GroupStyle SelectGroupStyleCore(object group, uint level)
        {
            Windows.UI.Xaml.Data.ICollectionViewGroup collectionGroup = group as Windows.UI.Xaml.Data.ICollectionViewGroup;
            // The group is usable only when it is an ICollectionViewGroup whose Group is an
            // ItemGroup.
            Models.ItemGroup itemsGroup = collectionGroup != null ? collectionGroup.Group as Models.ItemGroup : null;
            if (collectionGroup != null && itemsGroup != null)
            {
                // A null or empty Title gets BlankHeaderStyle; any other title gets
                // GroupHeaderStyle.
                if (string.IsNullOrEmpty(itemsGroup.Title))
                {
                    return BlankHeaderStyle;
                }
                else
                {
                    return GroupHeaderStyle;
                }
            }
            // Other group types fall back to the base selector.
            return base.SelectGroupStyleCore(group, level);
        }
    }
}
