/*
 * SettingsOption pairs a label with a UICommandInvokedHandler. GenerateViewModel fills Settings
 * from the shared options, adding three debug actions when debug is enabled.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Popups;
using Fenvodex.Common;
using Fenvodex.Models;
using Fenvodex.Views.Settings;

namespace Fenvodex.Views
{
    public class SettingsOption
    {
        public string Label { get; set; }
        public UICommandInvokedHandler Handler { get; set; }

        public override string ToString()
        {
            // A null Label displays as an empty string.
            return this.Label ?? string.Empty;
        }
    }

    public sealed partial class SettingsListPage
    {
        public ObservableCollection<SettingsOption> Settings { get; set; }
        public NavigationHelper2 NavigationHelper { get; private set; }

        public void GenerateViewModel()
        {
            // In debug mode the list gains Force Crash, which persists errors and then throws,
            // plus the rollback and data-wipe actions.
            var settingsItems = !Fenvodex.Helpers.IsDebugEnabled() ? SettingsPage.Shared.SettingsOptions : SettingsPage.Shared.SettingsOptions.Concat(new SettingsOption[] {
                new SettingsOption { Label = "Force Crash", Handler = (o) => { Reporting.PersistErrors(); throw new Exception(); } },
                new SettingsOption { Label = "Rollback Cookie", Handler = (o) => { Localytics.Forcerollback(); } },
                new SettingsOption { Label = "Wipe Data", Handler = (o) => { Localytics.ForceDataWipe(); } }
            });

            // The ObservableCollection constructor enumerates the sequence at once and replaces
            // any earlier collection.
            this.Settings = new ObservableCollection<SettingsOption>(settingsItems);
        }
    }
}
