/*
 * Takes its look from the default style for this type; OnApplyTemplate adds nothing beyond the
 * base call.
 */
using Fenvodex.Models;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.Settings
{
    public class MutedAuthorsControl : SettingsFlyout
    {
        public MutedAuthorsControl()
        {
            this.DefaultStyleKey = typeof(MutedAuthorsControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

           
        }
    }
}
