/*
 * Titled observable list of items; bound views see additions and removals.
 */
using System.Collections.ObjectModel;

namespace Fenvodex.Models
{
    public class ItemGroup : ObservableCollection<Item>
    {
        public string Title { get; set; }
    }
}
