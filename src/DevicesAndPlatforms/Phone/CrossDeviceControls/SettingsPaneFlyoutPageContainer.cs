/*
 * Lists the shared settings options as rows once the template is applied. When debug is enabled,
 * it appends three debug actions before handing the sequence to ReloadRows.
 */
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Fenvodex.Controls;

namespace Fenvodex.Views.Settings
{
    public class SettingsPaneFlyoutPageContainer : PanelContainer
    {
        private CrossDeviceFlyoutPage _flyoutPage;

        public SettingsPaneFlyoutPageContainer() : base()
        {
            this.DefaultStyleKey = typeof(SettingsPaneFlyoutPageContainer);
            // The container enters the Closed state from the constructor, before any template has
            // been applied.
            VisualStateManager.GoToState(this, "Closed", false);
        }
       
        protected override void OnApplyTemplate()
        {
            // A direct cast: a FlyoutPage part of another type throws, while a missing part yields
            // null.
            _flyoutPage = (CrossDeviceFlyoutPage)GetTemplateChild("FlyoutPage");
            base.OnApplyTemplate();
            // Rows are built only after base.OnApplyTemplate has run.
            GenerateViewModel();
        }

        public void GenerateViewModel()
        { 
            // Concat is deferred, so the shared options and the three debug entries are read when
            // ReloadRows enumerates them. Force Crash persists errors and then throws from its
            // handler. The other two entries call the rollback and data-wipe methods.
            var settingsItems = !Fenvodex.Helpers.IsDebugEnabled() ? SettingsPage.Shared.SettingsOptions : SettingsPage.Shared.SettingsOptions.Concat(new SettingsOption[] {
                new SettingsOption { Label = "Force Crash", Handler = (o) => { Reporting.PersistErrors(); throw new System.Exception(); } },
                new SettingsOption { Label = "Rollback Cookie", Handler = (o) => { Localytics.Forcerollback(); } },
                new SettingsOption { Label = "Wipe Data", Handler = (o) => { Localytics.ForceDataWipe(); } }
            });
            this.ReloadRows(settingsItems);
        }
    }
}
