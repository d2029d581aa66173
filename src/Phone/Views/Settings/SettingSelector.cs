/*
 * Chooses the BooleanTemplate for bool items and the StringTemplate for everything else, Theme
 * included. Either result is null if that property was never set.
 */
using Windows.ApplicationModel;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Settings
{
    public class SettingTemplateSelector : DataTemplateSelector
    {
        public DataTemplate StringTemplate { get; set; }
        public DataTemplate BooleanTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item)
        {
            // Theme gets the same template as the default case.
            if (item is Theme)
            {
                return StringTemplate;
            }
            else if (item is bool)
            {
                return BooleanTemplate;
            }
            else
            {
                return StringTemplate;
            }
        }
    }
}
