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
        private async void WaitForWebAppReady()
        {
            var timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.2);
            timer.Tick += async (_sender, _e) =>
            {
                var elapsed = DateTime.UtcNow - startTime;
                var elapsedMilliseconds = elapsed.Value.TotalMilliseconds;
                var val = await InvokeJavaScriptFunction(kWebAppGlobalController, "healthCheck");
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
                if (string.Equals(val, "ok", StringComparison.OrdinalIgnoreCase) && IsWebAppReady)
                {
                    Logger.Debug("Handshake completed after {0}ms", elapsedMilliseconds);
                    timer.Stop();
                }
                else 
                {
                    if (elapsedMilliseconds > (int)AppConfig.Instance.Get("WebAppHandshakeTimeout")) 
                    {
                        //time out and display tips
                        Logger.Warn("Handshake timeout occurred after {0}ms", elapsedMilliseconds);
                        timer.Stop();

                        var webAppControllerResult = await InvokeJavaScript(string.Format("typeof({0})", kWebAppGlobalController));
                        var appController = webAppControllerResult;
                        var healthCheckFunctionResult = await InvokeJavaScript(string.Format("typeof({0}.healthCheck)", kWebAppGlobalController));
                        var healthCheckFunction = healthCheckFunctionResult;
                        var requireResult = await InvokeJavaScript("typeof(require)");
                        var require = requireResult;
                        Logger.Debug("typeof(FLAppController) == {0}, typeof(FLAppController.healthCheck) == {1}, typeof(require) == {2}", appController, healthCheckFunction, require);
                        var msgDialog = new MessageDialog(ClientStrings.Instance.Get("windows_webapp_handshake_failed_message"), ClientStrings.Instance.Get("error_general_header"));
                        msgDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton")));
                        msgDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), HandShakeFailedRepair));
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
            await App.RunOnUIThread(WebAppJavaScriptBridge_NavigationCompletedAsync);
        }

        public async Task Search(string query)
        {
            await Task.Delay(50);
            await InvokeJavaScriptFunction(kWebAppGlobalController, "resize");
        }

        async void WebAppJavaScriptBridge_NavigationCompletedAsync()
        {
            await WebViewPrefetcher.ClearCache();
            await (Application.Current as App).ReloadWebApp();
        }

        async void SynchronizeScreenConnectionStateToWeb()
        {
            await SetDeviceValue(kDeviceValueInternetConnection, DeviceInfo.IsNetworkOnline);
        }

        async void SynchronizeConnectionStateOnUIThread()
        {
            await App.RunOnUIThread(SynchronizeScreenConnectionStateToWeb);
        }

        async void ResizeWebAppDelayed()
        {
            await Task.Delay(50);
            await InvokeJavaScriptFunction(kWebAppGlobalController, "resize");
        }

        private async Task MarkWebAppReady()
        {
            IsWebAppReady = true;
            if (WebAppReady != null)
            {
                WebAppReady(this, new EventArgs());
            }
            await Usage.Instance.ProcessQueuedEvents();
        }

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

        private async void HandShakeFailedRepair(IUICommand command)
        {
            await ((App)App.Current).ReloadWebApp();
        }

        public async Task Scripting_CaptureWebView(Dictionary<string, object> args)
        {
            // Grab an image of the specified web view, stretch it to the requested size and return the Base64 data URI as JSON data

            var responseId = GetResponseId(args);
            try
            {
                string webViewId = args.ContainsKey("id") ? args["id"] as string : null;
                if (!string.IsNullOrEmpty(webViewId) && openWebViewPopups.ContainsKey(webViewId))
                {
                    var popup = openWebViewPopups[webViewId];
                    var webViewPage = popup.Child as Views.WebViewPage;
                    if (webViewPage != null)
                    {
                        double maxLength;
                        if (args.ContainsKey(kScriptingCaptureWebViewMaxLength))
                        {
                            maxLength = (double)args[kScriptingCaptureWebViewMaxLength];
                        }
                        else
                        {
                            var scaleFactor = args.ContainsKey(kScriptingCaptureWebViewScaleFactor) ? (double)args[kScriptingCaptureWebViewScaleFactor] : 1.0;
                            maxLength = Math.Max(webViewPage.ActualWidth, webViewPage.ActualHeight) * scaleFactor;
                        }

                        var stream = await webViewPage.CaptureScreenshot((uint)maxLength);
                        if (stream != null)
                        {
                            var base64String = await ImageUtils.ConvertImageStreamToBase64String(stream);
                            await ScriptNotifyRespond(responseId, base64String, true);
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Warn("Exception caught in Scripting_CaptureWebView: {0}", e);
            }
            await ScriptNotifyFailure(responseId, null, true);
        }

        #endregion
    }
    
}
