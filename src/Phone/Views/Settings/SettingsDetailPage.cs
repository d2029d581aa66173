/*
 * A settings page with DetailControl and NavigationHelper properties. Both have private setters
 * and are never assigned in this class, so readers get null.
 */
using Fenvodex.Common;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Settings
{
    public class SettingsDetailPage : Page
    {
        public UserControl DetailControl { get; private set; }
        public NavigationHelper2 NavigationHelper { get; private set; }

        public SettingsDetailPage()
        {
            this.DefaultStyleKey = typeof(SettingsDetailPage);
        }

        /// <summary>
        /// The override does not call the base implementation.
        /// </summary>
        protected override void OnApplyTemplate()
        {
        }
    }
}
