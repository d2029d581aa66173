/*
 * Sets only the default style key, so the style targeting this type supplies its look.
 */
using Fenvodex.Components;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Settings
{
    public class FLAdminControl : SettingsFlyout
    {
        public FLAdminControl()
        {
            this.DefaultStyleKey = typeof(FLAdminControl);
        }
    }
}
