/*
 * Shows a screen saying an app update is required. Its title, message and button text are looked
 * up by key from DynamicStrings, and the button records an update event through Usage before
 * opening the download location.
 */
using Fenvodex.Common;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Views;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views
{
    public partial class RequiredUpdatePage : BasePage
    {
        public RequiredUpdatePage()
        {
            this.InitializeComponent();

            this.UpdateButton.Content = DynamicStrings.Instance.Get("Hint-okButton");
            this.ErrorTitle.Text = DynamicStrings.Instance.Get("AppUpdateRequiredAlertTitle");
            this.ErrorMessage.Text = DynamicStrings.Instance.Get("AppUpdateRequiredAlertMessage");
        }

        private async void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            // The usage event is awaited before the launcher runs, so it finishes before the user
            // is sent away. Continuing on the captured context keeps the rest of the handler on
            // the UI thread.
            await Usage.Instance.EmitAppUpdate(true, true).ConfigureAwait(continueOnCapturedContext: true);

            string url = AppConfig.Instance.Get("AppDownloadURL");
            System.Uri appStoreUrl;
            // A non-empty AppDownloadURL from AppConfig wins and must be an absolute URI, or the
            // Uri constructor throws. A null or empty value falls back to the Store product page
            // for this package's family name.
            if (string.IsNullOrEmpty(url))
            {
                appStoreUrl = new System.Uri(string.Format("ms-windows-store:PDP?PFN={0}", Windows.ApplicationModel.Package.Current.Id.FamilyName));
            }
            else
            {
                appStoreUrl = new System.Uri(url, System.UriKind.Absolute);
            }
            await Windows.System.Launcher.LaunchUriAsync(appStoreUrl);
        }
    }
}
