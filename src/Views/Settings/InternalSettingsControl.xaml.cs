using Fenvodex.Device;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Settings
{
    /// <summary>
    /// Shows internal settings and the log of events as they happen
    /// </summary>
    public sealed partial class InternalSettingsControl : SettingsDetailControl
    {
        public override string Title
        {
            get { return ClientStrings.Instance.Get("settings_header_flipster"); }
        }

        private List<WebAppSetting> _webAppSettings;
        private static Dictionary<string, WebAppEnvironment> _webAppServerOptions = new Dictionary<string, WebAppEnvironment>();

        private double _widthBeforeLog;
        private DataTransferManager _dataTransferManager;

        public InternalSettingsControl()
        {
            InitializeComponent();
            _dataTransferManager = DataTransferManager.GetForCurrentView();
            Loaded += InternalSettingsControl_Loaded;
            Unloaded += InternalSettingsControl_Unloaded;

            WebAppServerHost.Text = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost);
            WebAppServerUser.Text = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser);
            WebAppServerPassword.Text = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword);

            MemoryLoggingToggleSwitch.IsOn = LocalSettings.Instance.GetBool(LocalSettingsKey.InternalSettingsLogMemoryPolling);
            UsageTestServerToggleSwitch.IsOn = LocalSettings.Instance.GetBool(LocalSettingsKey.InternalSettingsUsageUseTestHost);

            _webAppSettings = new List<WebAppSetting>();
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.InternalShowAmpLabels, "Show AMP labels", "Display \"AMP\" in the Flips Your Way control"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.EnableTOCPrefetching, "Enable AMP TOC prefetching", "Enable AMP table of contents prefetching to maximize memory usage and peformance, requires webapp reload"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.EnableSectionPagePrefetching, "Enable AMP SectionPage prefetching", "Enable AMP section page prefetching to maximize memory usage and peformance, requires webapp reload"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.DisableSectionPagePagination, "Disable AMP SectionPage pagination", "Disable AMP section page pagination to test section page streaming, requires webapp reload"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.TOCPrefetchBatchSize, "AMP TOC prefetch batch size", "Size of the prefetch pool for AMP TOC prefetching"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.SectionPagePrefetchBatchSize, "AMP SectionPage prefetch batch size", "Size of the prefetch pool for AMP SectionPage prefetching"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.TOCSectionPrefetchTimeLimit, "AMP Section prefetch time limit", "Maxumum time in ms, to start new section prefetch requests after entering a TOC section"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.EnableAdUnits, "Enable ad units", "Insert ads into smartfeed, Apps Sees and section pages. Requires new AMP code points and new webapp SDKs."));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.ShowAdUnitHitAreas, "Show ad unit hit areas", "Display a border around ad units for inspection purpose"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.DisableFakeFlipTransition, "Disable fake flip transition", "Disable fake flip transition in non-debug builds"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.SmartfeedUseStreamItemsRequest, "Fetch smartfeed using stream_items", "Use stream_items to fetch smartfeed pages, requires webapp reload"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.TestCrashDetection, "Simulate crashes", "Force a crash after the app has started and is in the foreground, force another crash after crash analytics has been uploaded"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.ContentDiscoveryUseV1Api, "Use V1 content discovery endpoints", "Use the v1 endpoints for the Discover Content dialog"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.SavedMagazineUseProfileCover, "Saved Magazine uses profile cover", "Use profile cover for saved magazine cover, requires new AMP code points and new webapp SDKs"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.PushUseFollowsEndpoint, "Push uses follows endpoint", "Test trigger push notification with followers endpoint, requires new AMP code points and new webapp SDKs"));
            _webAppSettings.Add(new WebAppSetting(LocalSettingsKey.InternalAbTestRandomization, "Randomize A/B test variables", "Append a random string to each A/B test variable name, causing each variable to receive a random A/B test assignment"));
            

            WebAppSettingsListView.ItemsSource = _webAppSettings;

            _webAppServerOptions["Fenvodex.com"] = WebAppEnvironment.Fenvodex;
            _webAppServerOptions["LocalTest"] = WebAppEnvironment.LocalTest;
            _webAppServerOptions["Test"] = WebAppEnvironment.Test;
#if DEBUG || INTERNAL
            _webAppServerOptions["Dev"] = WebAppEnvironment.Dev;
#endif
            _webAppServerOptions["Other"] = WebAppEnvironment.Other;
            WebAppServerComboBox.ItemsSource = _webAppServerOptions.Keys;

            var server = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost);
            foreach (var option in _webAppServerOptions.Keys)
            {
                if (_webAppServerOptions[option].Host == server)
                    WebAppServerComboBox.SelectedItem = option;
            }
            if (!_webAppServerOptions.Values.Contains(DataModel.DataModel.Instance.WebAppEnvironment))
                LocalSettings.Instance.SetString(LocalSettingsKey.InternalSettingsOtherWebServerHost, WebAppServerHost.Text);

            var otherServer = LocalSettings.Instance.GetString(LocalSettingsKey.InternalSettingsOtherWebServerHost);
            if (!string.IsNullOrEmpty(otherServer) && (WebAppServerComboBox.SelectedItem == null || object.Equals(WebAppServerComboBox.SelectedItem, "Other")))
                WebAppServerHost.Text = otherServer;

            ContentGuideOverride.Text = LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale, "");
            Tuuid.Text = LocalSettings.Instance.GetString(LocalSettingsKey.tuuid, "");
            Udid.Text = LocalSettings.Instance.GetString(LocalSettingsKey.Udid, "");

            var enableNavBar = LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage);
            FreeScrollingToggleSwitch.IsOn = enableNavBar;

        }

        void InternalSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            _dataTransferManager = DataTransferManager.GetForCurrentView();
            _dataTransferManager.DataRequested += OnDataRequested;
        }

        void InternalSettingsControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _dataTransferManager.DataRequested -= OnDataRequested;
        }

        private async void OnDataRequested(DataTransferManager sender, DataRequestedEventArgs e)
        {
            var deferral = e.Request.GetDeferral();
            try
            {
                e.Request.Data.Properties.Title = string.Format("Fenvodex {0} for Windows Phone - Log File", DeviceInfo.AppVersion);
                e.Request.Data.Properties.Description = string.Empty;
                var files = await Logger.GetAllLogFiles();
                e.Request.Data.SetStorageItems(files);
            }
            catch (Exception err)
            {
                Logger.Debug("Exception getting share content from InternalSettingsControl: {0}", err);
            }
            finally
            {
                deferral.Complete();
            }
        }
                
        /// <summary>
        /// Choosing an environment in the combobox updates other fields
        /// </summary>
        private void WebAppServerComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (WebAppServerOtherPanel == null || e.AddedItems.Count == 0)
            {
                return;
            }
            var server = e.AddedItems[0] as string;
            WebAppServerHost.Text = _webAppServerOptions[server].Host;
            WebAppServerUser.Text = _webAppServerOptions[server].BasicAuthUser;
            WebAppServerPassword.Text = _webAppServerOptions[server].BasicAuthPassword;
            WebAppServerHost.IsEnabled = WebAppServerUser.IsEnabled = WebAppServerPassword.IsEnabled = string.Equals(server, "Other");
        }

        private async void DeleteCacheButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            try
            {
                await WebViewPrefetcher.ClearCache();
            }
            catch (Exception err)
            {
                Logger.Debug("Exception deleting webview prefetcher cache: {0}", err);
            }
        }

        private async void DeleteTileCacheButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            try
            {
                var folder = await Windows.Storage.ApplicationData.Current.LocalFolder.GetFolderAsync("SecondaryTileImages");
                await folder.DeleteAsync();
            }
            catch (Exception err)
            {
                Logger.Debug("Exception deleting tile image cache: {0}", err);
            }
        }

        private void ResetSettingsButton_click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            LocalSettings.Instance.ClearOverrides();
        }

        private async void RestartButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            await Restart();
        }

        private async Task Restart()
        {
            Hide(true);
            await (Application.Current as App).ReloadWebApp();
        }
                
        /// <summary>
        /// Save and restart
        /// </summary>
        private async void SaveRestartButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            Save();
            await Restart();
        }

        private void SaveButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            Save();
        }

        private void Save()
        {
            LocalSettings.Instance.SetString(LocalSettingsKey.WebServerHost, WebAppServerHost.Text);
            LocalSettings.Instance.SetString(LocalSettingsKey.WebServerUser, WebAppServerUser.Text);
            LocalSettings.Instance.SetString(LocalSettingsKey.WebServerPassword, WebAppServerPassword.Text);
            if (object.Equals(WebAppServerComboBox.SelectedValue, "Other"))
            {
                LocalSettings.Instance.SetString(LocalSettingsKey.InternalSettingsOtherWebServerHost, WebAppServerHost.Text);
            }
            LocalSettings.Instance.SetString(LocalSettingsKey.ContentGuideEditionLocale, ContentGuideOverride.Text);
            LocalSettings.Instance.SetString(LocalSettingsKey.tuuid, Tuuid.Text);
            LocalSettings.Instance.SetString(LocalSettingsKey.Udid, Udid.Text);
        }

        private void LogCopy_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
        }

        private void LogHide_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            LogPanel.Visibility = Visibility.Collapsed;
            FormPanel.Visibility = Visibility.Visible;

            Width = _widthBeforeLog;
        }

        private void LogShow_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            FormPanel.Visibility = Visibility.Collapsed;
            LogPanel.Visibility = Visibility.Visible;

            // Adjust the layout to fit more logs
            LogPanel.Height = ActualHeight - 120;
            LogTextBlock.Text = Logger.GetLogAsString(200);
            _widthBeforeLog = Width;
            Width = Window.Current.Bounds.Width;

            LogTextScrollViewer.Measure(LogTextScrollViewer.RenderSize);
            LogTextScrollViewer.ChangeView(null, LogTextScrollViewer.ScrollableHeight, null, true);
        }

        private void LogShare_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            SystemShare.ShowShareUI();
        }

        private void LogClear_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            Fenvodex.Utils.Logger.Clear();
            LogTextBlock.Text = Fenvodex.Utils.Logger.GetLogAsString();
        }
        
        private async void ReportBug_Click(object sender, RoutedEventArgs e)
        {
            await App.CaptureScreenshotAndReportBug(true);
        }

        private void FreeScrollingToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
            var toggleSwitch = sender as ToggleSwitch;
            if (toggleSwitch != null)
                LocalSettings.Instance.SetBool(LocalSettingsKey.EnableNativeSectionPage, toggleSwitch.IsOn);
        }

        private void MemoryLoggingToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
            var toggleSwitch = sender as ToggleSwitch;
            if (toggleSwitch != null)
                LocalSettings.Instance.SetBool(LocalSettingsKey.InternalSettingsLogMemoryPolling, toggleSwitch.IsOn);
        }

        private void UsageTestServerToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
            var toggleSwitch = sender as ToggleSwitch;
            if (toggleSwitch != null)
                LocalSettings.Instance.SetBool(LocalSettingsKey.InternalSettingsUsageUseTestHost, toggleSwitch.IsOn);
        }

        private void LogWrapToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
            var toggleSwitch = sender as ToggleSwitch;
            if (toggleSwitch != null)
            {
                if (toggleSwitch.IsOn)
                {
                    LogTextBlock.TextWrapping = TextWrapping.Wrap;
                }
                else
                {
                    LogTextBlock.TextWrapping = TextWrapping.NoWrap;
                }
                LogTextScrollViewer.Measure(LogTextScrollViewer.RenderSize);
                LogTextScrollViewer.ChangeView(null, LogTextScrollViewer.ScrollableHeight, null, true);
            }
        }
    }
}
