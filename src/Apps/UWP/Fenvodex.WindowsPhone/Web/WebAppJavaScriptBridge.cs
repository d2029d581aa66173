/*
 * JavaScript <-> .NET integration for web app
 */
using Fenvodex.Animations;
using Fenvodex.Controller;
using Fenvodex.Device;
using Fenvodex.Networking;
using Fenvodex.Radar;
using Fenvodex.Services;
using Fenvodex.Settings;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Util;
using Fenvodex.Utils;
using Fenvodex.Views;
using Fenvodex.Web;
using Windows.ApplicationModel;
using Windows.Data.Json;
using Windows.UI.Notifications;
using Windows.Networking.PushNotifications;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Cache;

namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        #region Methods            
        /// <summary>
        /// Polls the web app every 0.2 seconds until it both answers the health check with "ok" and
        /// IsWebAppReady is set, or until the configured handshake timeout passes. Elapsed time is
        /// measured from the nullable startTime field, so that field must hold a value before the
        /// first tick, or .Value throws.
        /// </summary>
        private async void WaitForWebAppReady()
        {
            var timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.2);
            timer.Tick += async (_sender, _e) =>
            {
                var elapsed = DateTime.UtcNow - startTime;
                var elapsedMilliseconds = elapsed.Value.TotalMilliseconds;
                var val = await InvokeJavaScriptFunction(kWebAppGlobalController, "healthCheck");
                // Null and empty replies get readable labels here so the debug log tells them
                // apart from a real answer.
                var valMessage = val;
                if (val == null)
                {
                    valMessage = "(null)";
                }
                else if (val == string.Empty)
                {
                    valMessage = "(empty)";
                }
                Logger.Debug("Received healthCheck response: {0}", valMessage);
                // The JavaScript reply (compared case-insensitively) and the .NET readiness flag
                // must both hold; if either is missing, polling goes on until the timeout check
                // below.
                if (string.Equals(val, "ok", StringComparison.OrdinalIgnoreCase) && IsWebAppReady)
                {
                    Logger.Debug("Handshake completed after {0}ms", elapsedMilliseconds);
                    timer.Stop();
                }
                else 
                {
                    // The timeout is read from app config on each tick and compared in
                    // milliseconds; for example, a value of 5000 allows about 25 polls at the 0.2
                    // second interval before the dialog appears.
                    if (elapsedMilliseconds > (int)AppConfig.Instance.Get("WebAppHandshakeTimeout")) 
                    {
                        //time out and display tips
                        Logger.Warn("Handshake timeout occurred after {0}ms", elapsedMilliseconds);
                        timer.Stop();

                        // These typeof probes only feed the debug log below, showing whether the
                        // controller object, its healthCheck function and require exist on the
                        // page when the handshake failed.
                        var appController = await InvokeJavaScript(string.Format("typeof({0})", kWebAppGlobalController));
                        var healthCheckFunction = await InvokeJavaScript(string.Format("typeof({0}.healthCheck)", kWebAppGlobalController));
                        var require = await InvokeJavaScript("typeof(require)");
                        Logger.Debug("typeof(FLAppController) == {0}, typeof(FLAppController.healthCheck) == {1}, typeof(require) == {2}", appController, healthCheckFunction, require);
                        var msgDialog = new MessageDialog(ClientStrings.Instance.Get("windows_webapp_handshake_failed_message"), ClientStrings.Instance.Get("error_general_header"));
                        msgDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton")));
                        msgDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), HandShakeFailedRepair));
                        // Index 0 is the "no thanks" command, used when the dialog is cancelled;
                        // index 1 is the OK command, the default, and it runs
                        // HandShakeFailedRepair.
                        msgDialog.CancelCommandIndex = 0;
                        msgDialog.DefaultCommandIndex = 1;
                        DialogManager.Show(msgDialog, false);
                    }        
                } 
            };
            timer.Start();
        }

        public async Task ReportBug(bool isInternalUser)
        {
            await InvokeJavaScriptFunction(kWebAppGlobalController, "reportBug", isInternalUser);
        }

        /// <summary>
        /// The search call reaches the web app only after a 50 ms delay.
        /// </summary>
        public async Task Search(string query)
        {
            await Task.Delay(50);
            await InvokeJavaScriptFunction(kWebAppGlobalController, "search", query);
        }

        /// <summary>
        /// Clears the prefetcher cache before asking the App to reload, so the reload starts with
        /// that cache emptied.
        /// </summary>
        async void WebAppJavaScriptBridge_NavigationCompletedAsync()
        {
            await WebViewPrefetcher.ClearCache();
            await (Application.Current as App).ReloadWebApp();
        }

        async void SynchronizeScreenConnectionStateToWeb()
        {
            await SetDeviceValue(kDeviceValueInternetConnection, DeviceInfo.IsNetworkOnline);
        }

        /// <summary>
        /// Marshals the connectivity push onto the UI thread, where
        /// SynchronizeScreenConnectionStateToWeb sends DeviceInfo.IsNetworkOnline to the page as a
        /// device value.
        /// </summary>
        async void SynchronizeConnectionStateOnUIThread()
        {
            await App.RunOnUIThread(SynchronizeScreenConnectionStateToWeb);
        }

        /// <summary>
        /// Asks the web app to resize after a 50 ms delay.
        /// </summary>
        async void ResizeWebAppDelayed()
        {
            await Task.Delay(50);
            await InvokeJavaScriptFunction(kWebAppGlobalController, "resize");
        }

        /// <summary>
        /// The value is JSON-serialized first, so the page receives a JSON string; for example,
        /// true arrives as "true" and a string arrives quoted.
        /// </summary>
        public async Task SetDeviceValue(string key, object val)
        {
            string jString = JsonUtilities.SerializeFromObject(val);
            await InvokeJavaScriptFunction(kWebAppGlobalController, "setDeviceValue", key, jString);
        }

        public async Task ToggleAppBars()
        {
            await App.RunOnUIThread(ToggleAppBars_InternalAsync);
        }

        private async Task ToggleAppBars_InternalAsync()
        {
            await Task.FromResult(0);
        }

        async void HandShakeFailedRepair(IUICommand command)
        {
            // Not a "real" repair, just a cover-up by removing the UI webview item cache.
            await webViewPage.ClearAppCacheAndReload();
        }

        /// <summary>
        /// Dialogs and overlays are dismissed before capture so they do not appear in the image. A
        /// maxLength or scaleFactor argument that is missing or not positive falls back to values
        /// derived from the display density.
        /// </summary>
        private async Task Scripting_CaptureWebView(Dictionary<string, object> args)
        {
            await this.webViewPage.DismissDialogs();
            await this.webViewPage.DismissOverlays();
            long id = GetScriptId(args);
            double maxLength = this.GetArgument<double>(args, kScriptingCaptureWebViewMaxLength);
            double scaleFactor = this.GetArgument<double>(args, kScriptingCaptureWebViewScaleFactor);
            if (maxLength <= 0)
            {
                // For example, with 2.0 raw pixels per view pixel, the default maximum length is
                // 2560 and the default scale factor is 2.0.
                maxLength = Windows.Graphics.Display.DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel * 1280.0f;
            }
            if (scaleFactor <= 0)
            {
                scaleFactor = Windows.Graphics.Display.DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel;
            }
            try
            {
                callbackNamePrefix.Validate();
                BitmapImage scaledImage = await this.CaptureWebView(maxLength, scaleFactor);
                // The captured bitmap is handed to the JavaScript callback whose name is built
                // from callbackNamePrefix and the script id, so the page can match the image to
                // its request.
                await WebAppJavaScriptBridge.SetBitmap(
                    CallJavaScript(
                        FLJavaScriptStrings.Replace("args.imageData", FLJavaScriptStrings.callbackNamePrefix, (object)id)),
                    scaledImage);
            }
            catch (ArgumentException ex)
            {
                // Both failure branches log the same analytics event and then call onAppReady, so
                // the page is notified even when capture or callback setup fails.
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+AppReady+" + callbackNamePrefix + "+Failed and exception" + ex);
                CallJavaScript("FLAppController.onAppReady();");
            }
            catch (Exception ex)
            {
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+AppReady+" + callbackNamePrefix + "+Failed and exception" + ex);
                CallJavaScript("FLAppController.onAppReady();");
            }
        }

        #endregion
    }
    
}
