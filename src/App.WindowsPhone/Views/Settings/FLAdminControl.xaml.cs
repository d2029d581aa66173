/*
 * Shows the web app's account management pages in a WebView, with a loading panel in view until
 * navigation completes. On load, the panel and root grid are sized to the control's width and to
 * the height left below the grid's top, and then navigation starts. The completion handler swaps
 * the panel for the WebView.
 */
using System;
using Fenvodex.Strings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.Foundation;
using System.Threading.Tasks;
using Fenvodex.Device;
using Fenvodex.Services;

namespace Fenvodex.Views.Settings
{
    public sealed partial class FLAdminControl : SettingsDetailControl
    {
        /// <summary>
        /// Set after the first navigation completes, whether it succeeded or not, so the error
        /// dialog can appear only for that first navigation.
        /// </summary>
        private bool _isInitialized;

        public override string Title { get { return ClientStrings.Instance.Get("fl_account_edit_manage_webview_title"); } }

        public FLAdminControl()
        {
            this.InitializeComponent();
            this.Loaded += FLAdminControl_Loaded;
        }

        private async void WebView_NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
            // The one-second wait keeps the loading ring in view a little longer before the
            // WebView is revealed.
            await Task.Delay(1000);
            this.LoadingProgressRing.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            this.LoadingProgressRing.IsEnabled = false;
            this.WebView.Visibility = Windows.UI.Xaml.Visibility.Visible;

            if (!args.IsSuccess && !_isInitialized)
            {
                // The wording depends on connectivity: online failures get the under-construction
                // message, and offline ones get the network-unavailable message.
                string message = Fenvodex.Device.DeviceInfo.IsNetworkOnline ? ClientStrings.Instance.Get("under_construction_msg") : ClientStrings.Instance.Get("offline_login_err_msg");
                string title = Fenvodex.Device.DeviceInfo.IsNetworkOnline ? ClientStrings.Instance.Get("under_construction_title") : ClientStrings.Instance.Get("network_not_available");
                MessageDialog messageDialog = new MessageDialog(message, title);
                messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                DialogManager.Show(messageDialog, false);
            }

            _isInitialized = true;
        }

        private void FLAdminControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingPanel.Width = this.ActualWidth;
            this.RootGrid.Width = this.ActualWidth;
            // This is the grid's top-left offset within the control. For example, an ActualHeight
            // of 800 with the grid at Y 120 gives both elements a height of 680.
            Point point = this.RootGrid.TransformToVisual(this).TransformPoint(new Point(0.0, 0.0));
            LoadingPanel.Height = this.ActualHeight - point.Y;
            this.RootGrid.Height = LoadingPanel.Height;

            // The account's management pages of the web app
            this.WebView.Navigate(WebApp.GetAppIndexUri("/accounts"));
        }
    }
}
