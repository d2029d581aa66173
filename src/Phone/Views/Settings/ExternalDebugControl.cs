/*
 * Sets only the default style key, so its look comes from the default style that targets this
 * type.
 */
using Fenvodex.Components;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.Settings
{
   public class ExternalDebugControl : SettingsFlyout
    {
        public ExternalDebugControl()
        {
            this.DefaultStyleKey = typeof(ExternalDebugControl);
        }
    }
}
