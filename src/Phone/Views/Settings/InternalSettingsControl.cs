/*
 * Sets the default style key to this type, and its OnApplyTemplate only calls the base
 * implementation.
 */
using Fenvodex.Components;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.Settings
{
    public class InternalSettingsControl : SettingsFlyout
    {
        public InternalSettingsControl()
        {
            this.DefaultStyleKey = typeof(InternalSettingsControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

    }
}
