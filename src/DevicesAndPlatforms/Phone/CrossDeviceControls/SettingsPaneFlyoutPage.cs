/*
 * A settings page whose Show ignores its placement points and returns true, and whose IsOpen
 * always reports false.
 */
using System.Collections.ObjectModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.Settings
{
    public class SettingsPaneFlyoutPage : Page
    {
        /// <summary>
        /// Nothing in this class assigns Settings, so it stays null until a caller sets it.
        /// </summary>
        public ObservableCollection<SettingsOption> Settings { get; set; }

        public SettingsPaneFlyoutPage()
        {
            this.DefaultStyleKey = typeof(SettingsPaneFlyoutPage);
        }

        /// <summary>
        /// Because of params, Show() may be called with no points, and placement is then an empty
        /// array.
        /// </summary>
        public bool Show(params Point[] placement)
        {
            return true;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        
        public bool IsOpen
        {
            get
            {
                return false;
            }
        }
        
    }
}
