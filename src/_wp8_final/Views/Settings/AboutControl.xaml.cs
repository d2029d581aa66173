/*
 * Supplies the About panel of the settings screen: a localized title, a version line built once in
 * the constructor, and handlers that open the privacy policy or terms of use in the system's
 * default handler, plus a hidden logo double-tap that opens the debug panel.
 */
using System;
using Fenvodex.Strings;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace Fenvodex.Views.Settings
{
    public sealed partial class AboutControl
    {
        public override string Title
        {
            get
            {
                return ClientStrings.Instance.Get("settings_about_title");
            }
        }

        public AboutControl()
        {
            InitializeComponent();
			// The localized prefix and the device-reported app version are joined with a single
			// space.
			this.VersionTextBlock.Text = string.Format("{0} {1}", ClientStrings.Instance.Get("about_screen_version_string_prefix"), Device.DeviceInfo.AppVersion);
        }

        private async void PrivacyPolicy_Click(object sender, RoutedEventArgs e)
        {
            // The config lookup is cast to string before parsing, so a non-string config value
            // throws here.
            var uri = new System.Uri((string)Static.AppConfig.Instance.Get("PrivacyPolicyURLString", "http://www.newsreader.example/privacy"));
            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        private async void TermsOfUse_Click(object sender, RoutedEventArgs e)
        {
            var uri = new System.Uri((string)Static.AppConfig.Instance.Get("TermsOfUseURLString", "http://www.newsreader.example/terms"));
            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        private void Logo_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            // The debug panel has no visible entry point; this gesture opens it through the
            // settings list.
            SettingsListPage.ShowSettingDetail(typeof (ExternalDebugControl));
        }
    }
}
