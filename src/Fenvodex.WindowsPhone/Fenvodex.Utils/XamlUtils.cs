using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Utils
{
    public static class XamlUtils
    {
        /// <summary>
        /// The first element of type <typeparamref name="T"/> below <paramref name="parent"/> in the visual tree
        /// (depth first), or null.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T ?? FindVisualChild<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
