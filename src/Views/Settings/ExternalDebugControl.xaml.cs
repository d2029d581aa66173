/*
 * Settings detail panel with two button handlers: one awaits App's screenshot-and-bug-report
 * routine, the other asks the settings list page to show the internal settings panel. Its title
 * comes from the localized string table.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.System;
using Windows.System.UserProfile;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Fenvodex.Strings;

namespace Fenvodex.Views.Settings
{
    public sealed partial class ExternalDebugControl : SettingsDetailControl
    {
        public ExternalDebugControl()
        {
            this.InitializeComponent();
        }

        public override string Title
        {
            get
            {
                // Looked up on every read rather than cached in a field.
                return ClientStrings.Instance.Get("show_debug");
            }
        }

        private async void ReportBug_Click(object sender, RoutedEventArgs e)
        {
            // Passes false as the routine's only argument.
            await App.CaptureScreenshotAndReportBug(false);
        }

        private void InternalSettings_Click(object sender, RoutedEventArgs e)
        {
            // Hands over the control's type, not an instance.
            SettingsListPage.ShowSettingDetail(typeof(InternalSettingsControl));
        }
    }
}
