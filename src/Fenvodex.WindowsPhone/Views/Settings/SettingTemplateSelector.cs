/*
 * Chooses the XAML data template for each setting item. Boolean settings get BooleanTemplate, and
 * every other setting type falls back to StringTemplate.
 */
namespace Fenvodex.Views.Settings
{
    using System;
    using Fenvodex.Web;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public class SettingTemplateSelector : DataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Items must be WebAppSetting instances, because the result of this cast is used
            // directly.
            WebAppSetting setting = item as WebAppSetting;
            switch (setting.Type)
            {
                case WebAppSetting.SettingType.Boolean:
                    return BooleanTemplate;
                default:
                    return StringTemplate;
            }
        }

        public DataTemplate StringTemplate { get; set; }

        public DataTemplate BooleanTemplate { get; set; }
    }
}
