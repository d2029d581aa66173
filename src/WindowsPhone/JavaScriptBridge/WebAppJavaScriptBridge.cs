/*
 * Connects a page's WebView to native Windows Phone features. The web app sends named script calls
 * with argument dictionaries, and the constructor maps each name to a handler. The native side
 * calls back into the web app through InvokeJavaScriptFunction on its controller, devices and
 * audio modules. Handlers that produce a value answer through ScriptNotifyRespond or
 * ScriptNotifyFailure, using the response id read from the call's arguments. OnStarted arms a
 * handshake timer and subscribes to network and bounds changes; AppReady stops that timer, pushes
 * device state and raises WebAppReady, while OnStopped closes every tracked popup and stops audio.
 */
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views;
using Fenvodex.Web;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.Store;
using Windows.Data.Json;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.StartScreen;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.Web.Http;

using Windows.UI.Xaml.Navigation;
namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        #region Scripting argument keys

        /// <summary>
        /// Keys looked up in a script call's argument dictionary; several handlers below use the
        /// literal strings instead, and some constants share a value, e.g. the console and dialog
        /// message keys are both "message".
        /// </summary>
        private const string kScriptingAudioPlaylist = "playlist";
        private const string kScriptingAudioTime = "time";

        private const string kScriptingCaptureWebViewMaxLength = "maxLength";
        private const string kScriptingCaptureWebViewScaleFactor = "scaleFactor";

        private const string kScriptingConsoleMessage = "message";
        private const string kScriptingConsoleErrorName = "name";
        private const string kScriptingConsoleErrorMessage = "message";
        private const string kScriptingConsoleErrorFileName = "filename";
        private const string kScriptingConsoleErrorLineNo = "lineno";
        private const string kScriptingConsoleErrorColNo = "colno";
        private const string kScriptingConsoleErrorStack = "stack";
        private const string kScriptingConsoleErrorVersion = "version";

        private const string kScriptingDialogButtons = "buttons";
        private const string kScriptingDialogMessage = "message";
        private const string kScriptingDialogTitle = "title";

        private const string kScriptingShowEditProfileFlyoutEditAvatar = "editAvatar";

        private const string kScriptingGetResourceFilePath = "path";
        private const string kScriptingMarkItemAsReportedItemId = "itemId";

        private const string kScriptingNotifyAppEventName = "eventName";
        private const string kScriptingNotifyAppEventData = "eventData";

        private const string kScriptingOpenUrlAllowBackNavigation = "allowBackNavigation";
        private const string kScriptingOpenUrlBackgroundColorLoaded = "backgroundColorLoaded";
        private const string kScriptingOpenUrlBackgroundColorLoading = "backgroundColorLoading";
        private const string kScriptingOpenUrlClearCookies = "clearCookies";
        private const string kScriptingOpenUrlCloseButtonSelector = "closeButtonSelector";
        private const string kScriptingOpenUrlHeight = "height";
        private const string kScriptingOpenUrlId = "id";
        private const string kScriptingOpenUrlResponseBaseUrl = "responseBaseUrl";
        private const string kScriptingOpenUrlShowHeader = "showHeader";
        private const string kScriptingOpenUrlShowNavigationProgressBar = "showNavigationProgressBar";
        private const string kScriptingOpenUrlShowError = "showError";
        private const string kScriptingOpenUrlTarget = "target";
        private const string kScriptingOpenUrlTitle = "title";
        private const string kScriptingOpenUrlTransitionStyle = "transitionStyle";
        private const string kScriptingOpenUrlUrl = "url";
        private const string kScriptingOpenUrlWidth = "width";
        private const string kScriptingOpenUrlWindowHeight = "windowHeight";
        private const string kScriptingOpenUrlWindowWidth = "windowWidth";
        private const string kScriptingOpenUrlX = "x";
        private const string kScriptingOpenUrlY = "y";

        private const string kScriptingPhoneAppBarPivots = "pivots";
        private const string kScriptingPhoneAppBarMagazines = "magazines";
        private const string kScriptingPhoneAppBarServices = "services";
        private const string kScriptingPhoneAppBarCategories = "categories";
        private const string kScriptingPhoneAppBarButtons = "buttons";
        private const string kScriptingPhoneAppBarMenuItems = "menuItems";

        private const string kScriptingPinToStartDeeplink = "deeplink";
        private const string kScriptingPinToStartId = "id";
        private const string kScriptingPinToStartLabel = "label";
        private const string kScriptingPinToStartLabelColor = "labelColor";
        private const string kScriptingPinToStartConfirmPositionX = "confirmPositionX";
        private const string kScriptingPinToStartConfirmPositionY = "confirmPositionY";
        private const string kScriptingPinToStartRoaming = "roaming";
        private const string kScriptingPinToStartUsageData = "usageData";

        private const string kScriptingPhotoCaptureUploadCurrentValue = "currentValue";
        private const string kScriptingPhotoCaptureUploadPopupPositionX = "popupPositionX";
        private const string kScriptingPhotoCaptureUploadPopupPositionY = "popupPositionY";

        private const string kScriptingShowCommentsItemId = "itemId";

        private const string kScriptingShowPopupMenuItems = "items";
        private const string kScriptingShowPopupMenuPositionHeight = "positionHeight";
        private const string kScriptingShowPopupMenuPositionWidth = "positionWidth";
        private const string kScriptingShowPopupMenuPositionX = "positionX";
        private const string kScriptingShowPopupMenuPositionY = "positionY";

        private const string kScriptingShowSectionId = "sectionID";

        private const string kScriptingUploadBugAttachmentsAttachments = "attachments";
        private const string kScriptingUploadBugAttachmentsUrl = "url";

        private const string kScriptingSetLiveTileEndpointUrls = "urls";

        #endregion // Scripting argument keys

        #region Private data

        /// <summary>
        /// First argument handed to InvokeJavaScriptFunction: the controller is named directly,
        /// while the audio and devices targets are require() expressions for modules of the web
        /// app.
        /// </summary>
        private const string kWebAppGlobalController = "FLAppController";
        private const string kWebAppGlobalAudio = "require('devices/audio')";
        private const string kWebAppGlobalDevices = "require('devices')";

        /// <summary>
        /// Fallback handed to App.RunTimerOnUIThread when the WebAppHandshakeTimeout setting exists
        /// but does not parse as an integer.
        /// </summary>
        private const int kHandshakeInterval = 2000;

        private WebViewPage webViewPage;
        private BackgroundAudio backgroundAudio;
        private AudioControls audioControls;
        /// <summary>
        /// Secondary web view popups keyed by the id the web app gave them; close, hide, show, move
        /// and capture look them up here, and OnStopped closes and clears them all.
        /// </summary>
        private Dictionary<string, Popup> openWebViewPopups;
        /// <summary>
        /// Transparent click overlay popups keyed by id; an entry leaves this dictionary when its
        /// popup's Closed handler runs.
        /// </summary>
        private Dictionary<string, Popup> openClickOverlayPopups;
        /// <summary>
        /// Popups that have no id, exposed through OpenUnidentifiedWebViewPopups; OnStopped closes
        /// and clears them together with the keyed ones.
        /// </summary>
        private List<Popup> openUnidentifiedWebViewPopups;

        /// <summary>
        /// Maps the size names square, wide and wideshort to PhoneFlyoutTile sizes; any other name
        /// has no entry.
        /// </summary>
        private Dictionary<string, PhoneFlyoutTile.Sizes> kScriptingPhoneAppBarTileSizes = new Dictionary<string, PhoneFlyoutTile.Sizes>
        {
            { "square", PhoneFlyoutTile.Sizes.Square },
            { "wide", PhoneFlyoutTile.Sizes.Wide },
            { "wideshort", PhoneFlyoutTile.Sizes.WideShort },
        };

        #endregion // Private data

        public List<Popup> OpenUnidentifiedWebViewPopups
        {
            get { return this.openUnidentifiedWebViewPopups; }
        }

        #region public data

        /// <summary>
        /// Fires after the web app is ready to use.
        /// </summary>
        public event EventHandler<EventArgs> WebAppReady;

        /// <summary>
        /// Fires after the web app publishes an event. The app publishes events
        /// in cases where we want to inform other parts of the UI of something
        /// that happened in the web app.
        /// </summary>
        public event EventHandler<WebAppEventArgs> WebAppEvent;

        /// <summary>
        /// Fires if the user "Likes" an item in the WebView detail view.
        /// </summary>
        public event EventHandler<EventArgs> DetailViewLikeClicked;

        /// <summary>
        /// Whether the web app is ready to use.  Set to true after we get the AppReady call.
        /// </summary>
        public bool IsWebAppReady { get; private set; }

        /// <summary>
        /// Whether the web app can navigate back a section
        /// </summary>
        public bool CanNavigateBack { get; private set; }

        /// <summary>
        /// Keeps track of the page in the WebView that the MagazineAppBar buttons are set for
        /// </summary>
        public String AppPageNavigateBackTo { get; private set; }

        /// <summary>
        /// The current item showing in a WebView detail view, if any
        /// </summary>
        public Fenvodex.Models.Item CurrentItem { get; set; }

        /// <summary>
        /// Nullable DateTime to track when the web app started initializing.  We will consider
        /// startup time as crashed if it's been too long.
        /// </summary>
        DateTime? startTime = null;

        /// <summary>
        /// Timer to check for handshake with web view.  If it doesn't complete in a
        /// reasonable period, it means something's wrong with the web app.
        /// </summary>
        DispatcherTimer handshakeTimer = null;

        #region Constants used in this class

        // Back navigation targets indicate if the app should navigate back to the toc or the settings tab of the web app
        public const string kAppPageNavigateBackToTOC = "toc";
        public const string kAppPageNavigateBackToSettings = "settings";

        /// <summary>
        /// Keys passed to the devices module's setValue through InvokeSetDeviceProperty; setting
        /// cgLocale also resets the search flyout.
        /// </summary>
        public const string kDeviceValueContentGuideLocale = "cgLocale";
        public const string kDeviceValueInternetConnection = "internetConnection";
        public const string kDeviceValueLowMemory = "lowMemory";
        public const string kDeviceValueShareTarget = "shareTarget";

        /// <summary>
        /// Folder used by Scripting_PinToStart, under the location FileUtils builds, for downloaded
        /// tile images cached per tile id.
        /// </summary>
        public const string kTileImageCacheDirectory = "SecondaryTileImages";

        #endregion // Some magic strings
        #endregion // Public data

        public WebAppJavaScriptBridge(WebView webView, WebViewPage webViewPage)
            : base(webView)
        {
            // The page supplies the bottom app bar, the AbsoluteCanvas that hosts flyouts and
            // audio controls, and the actual size used to scale coordinates sent by the web app.
            this.webViewPage = webViewPage;
            this.openWebViewPopups = new Dictionary<string, Popup>();
            this.openClickOverlayPopups = new Dictionary<string, Popup>();
            this.openUnidentifiedWebViewPopups = new List<Popup>();

            // Register scripting delegates.
            AddScriptingDelegate("Console.Log", Scripting_ConsoleLog, false);
            // Synchronous handlers run and send nothing back themselves; Console.Log above and the
            // two audio getters below are the registrations that pass false as the extra argument.
            AddScriptingDelegate("Console.Error", Scripting_ConsoleError);
            AddScriptingDelegate("PopToHome", Scripting_PopToHome);
            AddScriptingDelegate("ShowShareFlyout", Scripting_ShowShareFlyout);
            AddScriptingDelegate("ShowEditProfileFlyout", Scripting_ShowEditProfileFlyout);
            AddScriptingDelegate("CloseWebView", Scripting_CloseWebView);
            AddScriptingDelegate("MoveWebView", Scripting_MoveWebView);
            AddScriptingDelegate("HideWebView", Scripting_HideWebView);
            AddScriptingDelegate("ShowWebView", Scripting_ShowWebView);
            AddScriptingDelegate("SetClickOverlay", Scripting_SetClickOverlay);
            AddScriptingDelegate("UnsetClickOverlay", Scripting_UnsetClickOverlay);
            AddScriptingDelegate("ShowDialog", Scripting_ShowDialog);
            AddScriptingDelegate("NotifyAppEvent", Scripting_NotifyAppEvent);

            AddScriptingDelegate("Audio.SetPlaylist", Scripting_Audio_SetPlaylist);
            AddScriptingDelegate("Audio.ShowControls", Scripting_Audio_ShowControls);
            AddScriptingDelegate("Audio.HideControls", Scripting_Audio_HideControls);
            AddScriptingDelegate("Audio.Pause", Scripting_Audio_Pause);
            AddScriptingDelegate("Audio.Resume", Scripting_Audio_Resume);
            AddScriptingDelegate("Audio.Stop", Scripting_Audio_Stop);
            AddScriptingDelegate("Audio.Seek", Scripting_Audio_Seek);
            AddScriptingDelegate("Audio.Next", Scripting_Audio_Next);
            AddScriptingDelegate("Audio.Previous", Scripting_Audio_Previous);

            AddScriptingDelegate("ShowSection", Scripting_ShowSection);

            // Async handlers; those that answer the web app read the response id from their
            // arguments and reply through ScriptNotifyRespond or ScriptNotifyFailure.
            AddAsyncScriptingDelegate("OpenUrl", Scripting_OpenUrl);
            AddAsyncScriptingDelegate("PopWebView", Scripting_PopWebView);
            AddAsyncScriptingDelegate("PinToStart", Scripting_PinToStart);
            AddAsyncScriptingDelegate("UnpinFromStart", Scripting_UnpinFromStart);
            AddAsyncScriptingDelegate("GetSecondaryTiles", ScriptNotifyGetSecondaryTiles);
            AddAsyncScriptingDelegate("GetResourceFile", Scripting_GetResourceFile);
            AddAsyncScriptingDelegate("UploadBugAttachments", Scripting_UploadBugAttachments);
            AddAsyncScriptingDelegate("ResetTuuid", Scripting_ResetTuuid);
            AddAsyncScriptingDelegate("CheckInternetConnection", Scripting_CheckInternetConnection);
            AddAsyncScriptingDelegate("CaptureWebView", Scripting_CaptureWebView);
            AddAsyncScriptingDelegate("AppReady", Scripting_AppReady);
            AddAsyncScriptingDelegate("ShowPopupMenu", ShowPopupMenuAsync);
            AddAsyncScriptingDelegate("RateInAppStore", Scripting_RateInAppStore);
            AddAsyncScriptingDelegate("Audio.GetPosition", Scripting_GetBackgroundAudioPosition, false);
            AddAsyncScriptingDelegate("Audio.GetDuration", Scripting_GetBackgroundAudioDuration, false);
            AddAsyncScriptingDelegate("RestartWebApp", Scripting_RestartApp);
            
            // UpdateWindowsPhoneAppBar rebuilds the page's bottom CommandBar from the buttons and
            // menu items the web app sends.
            AddScriptingDelegate("UpdateWindowsPhoneAppBar", Scripting_UpdatePhoneAppBar);
            AddScriptingDelegate("ShowSearchFlyout", Scripting_ShowSearchFlyout);
            AddScriptingDelegate("ShowTOCFlyout", Scripting_ShowTOCFlyout);
            AddScriptingDelegate("ShowFlipFlyout", Scripting_ShowFlipFlyout);
            AddScriptingDelegate("ShowComments", Scripting_ShowComments);
            AddScriptingDelegate("MarkItemAsReported", Scripting_MarkItemAsReported);
        }

        public override void OnStarted()
        {
            // Every connectivity change pushes the current online state to the web app; OnStopped
            // removes this subscription.
            NetworkInformation.NetworkStatusChanged += this.NetworkInformation_NetworkStatusChanged;

            // If we have not set the start time, then we're just starting the web app.  Initialize the handshake timer.
            if (!startTime.HasValue)
            {
                // startTime is set once and OnStopped does not clear it, so a later OnStarted
                // skips this block and arms no new handshake timer.
                startTime = DateTime.UtcNow;

                // No timer is armed when the WebAppHandshakeTimeout setting is absent; when it is
                // present but not an integer, e.g. "abc", kHandshakeInterval is used instead.
                if (Static.AppConfig.Instance.Get("WebAppHandshakeTimeout") != null)
                {
                    int handshakeTimeout;
                    if (!int.TryParse((string)Static.AppConfig.Instance.Get("WebAppHandshakeTimeout"), out handshakeTimeout))
                    {
                        handshakeTimeout = kHandshakeInterval;
                    }
                    // Scripting_AppReady stops this timer; if it fires first, OnHandshakeTimerTick
                    // treats the web app as having failed to start.
                    handshakeTimer = App.RunTimerOnUIThread(OnHandshakeTimerTick, handshakeTimeout);
                }
            }

            ApplicationView appView = ApplicationView.GetForCurrentView();
            // Bounds changes call Scripting_UpdatePhoneAppBar with null, which returns at once
            // without touching the bar.
            appView.VisibleBoundsChanged += this.ApplicationView_VisibleBoundsChanged;
            }

        /// <summary>
        /// Sometimes it takes too long to set document.FLPAPERINITIALIZED = true.  After a given period, Timer event will
        /// be fired as a crash of web app.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="timer"></param>
        private async void OnHandshakeTimerTick(object sender, DispatcherTimer timer)
        {
            // Stopped first so the failure handling runs once per armed timer rather than on every
            // tick.
            timer.Stop();

            var isInternetConnected = DeviceInfo.IsNetworkOnline;

            // Offline, a missed handshake is put down to the network: only a warning is logged, no
            // dialog appears, and a later AppReady still marks the app ready.
            if (!isInternetConnected)
            {
                Logger.Warn("Web app handshake not completed while offline: network error");
                return;
            }

            // Online, the user chooses between reloading the web app through HandShakeFailedRepair
            // and exiting the application.
            MessageDialog msg = new MessageDialog(ClientStrings.Instance.Get("windows_webapp_handshake_failed_message"), ClientStrings.Instance.Get("error_general_header"));

            UICommand recovery = new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), HandShakeFailedRepair);
            msg.Commands.Add(recovery);

            UICommand forceQuit = new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton"), (command) =>
            {
                CoreApplication.Exit();
            });

            msg.Commands.Add(forceQuit);
            
            await msg.ShowAsync(); 
        }

        public override void OnStopped()
        {
            // Undoes OnStarted's network subscription and stops any pending handshake timer so it
            // cannot report a failure after the bridge has stopped.
            NetworkInformation.NetworkStatusChanged -= this.NetworkInformation_NetworkStatusChanged;
            if (handshakeTimer != null)
            {
                handshakeTimer.Stop();
            }
            // Each popup collection is closed before it is cleared, so popups are shut on screen
            // as well as forgotten.
            foreach (Popup popup in openWebViewPopups.Values)
            {
                popup.IsOpen = false;
            }
            openWebViewPopups.Clear();

            foreach (var popup in openClickOverlayPopups.Values)
            {
                popup.IsOpen = false;
            }
            openClickOverlayPopups.Clear();

            foreach (var popup in openUnidentifiedWebViewPopups)
            {
                popup.IsOpen = false;
            }
            openUnidentifiedWebViewPopups.Clear();

            // Audio is stopped and its controls hidden, but both objects are kept, and a later
            // Audio.SetPlaylist reuses them.
            if (backgroundAudio != null)
            {
                backgroundAudio.Stop();
            }

            if (audioControls != null)
            {
                audioControls.Visibility = Visibility.Collapsed;
            }
        }

        private async void NetworkInformation_NetworkStatusChanged(object sender)
        {
            // Reuses the CheckInternetConnection handler, whose own catch blocks keep failures
            // inside this async void handler.
            await Scripting_CheckInternetConnection(null);
        }

        private async void ApplicationView_VisibleBoundsChanged(ApplicationView sender, object args)
        {
            this.Scripting_UpdatePhoneAppBar(null);
        }

        // Initializes the web app for Windows Phone.
        private async Task Scripting_AppReady(Dictionary<string, object> args)
        {
            // Clear the handshake timer flag so we're no longer checking for app ready.
            if (handshakeTimer != null)
            {
                // Stopping and dropping the timer here means the handshake failure dialog can no
                // longer appear for this start.
                handshakeTimer.Stop();
                handshakeTimer = null;
            }

            IsWebAppReady = true;
            // Order matters: the controller and devices modules are told first, then online state,
            // the app bar call (a no-op with null) and the low memory flag are pushed, and only
            // then is WebAppReady raised in MarkWebAppReady.
            await InvokeJavaScriptFunction(kWebAppGlobalController, "onAppReady");
            await InvokeJavaScriptFunction(kWebAppGlobalDevices, "screenOrientationChanged");

            await Scripting_CheckInternetConnection(null);
            Scripting_UpdatePhoneAppBar(null);
            await InvokeSetDeviceProperty(kDeviceValueLowMemory, DeviceInfo.IsLowMemory);

            await MarkWebAppReady();
        }

        private async Task Scripting_CheckInternetConnection(Dictionary<string, object> args)
        {
            try
            {
                // Sends true or false under the internetConnection key; failures are logged and
                // never rethrown, so the AppReady sequence and the network handler carry on.
                await this.InvokeSetDeviceProperty(kDeviceValueInternetConnection, DeviceInfo.IsNetworkOnline);
            }
            catch (ArgumentException ex)
            {
                Logger.Warn("WebAppJavaScriptBridge+CheckInternetConnection+Failed and exception" + ex);
            }
            catch (Exception ex)
            {
                Logger.Warn("WebAppJavaScriptBridge+CheckInternetConnection+Failed and exception" + ex);
            }
        }

        private void Scripting_ConsoleLog(Dictionary<string, object> args)
        {
            // Calls without the message key are dropped silently.
            if (args.ContainsKey(kScriptingConsoleMessage))
            {
                Logger.Debug("[WebView] {0}", args[kScriptingConsoleMessage]);
            }
        }

        public async Task<bool> NavigateBack() {
            // The web app answers as a string; only a case-insensitive "true", e.g. "True", counts
            // as handled, and anything else, null included, yields false.
            return string.Equals(await InvokeJavaScriptFunction(kWebAppGlobalController, "navigateBack"), "true", StringComparison.OrdinalIgnoreCase);
        }

        public async Task NavigateToRoute(string route, bool animated, bool redirect, int? preserveBackStackDepth, string appPageNavigateBackTo) {
            // Without a depth, null fills that argument position so the JavaScript function
            // receives the same argument count either way.
            if (preserveBackStackDepth.HasValue) {
                await InvokeJavaScriptFunction(kWebAppGlobalController, "navigateToRoute", route, animated, redirect, preserveBackStackDepth.Value, appPageNavigateBackTo);
            } else {
                await InvokeJavaScriptFunction(kWebAppGlobalController, "navigateToRoute", route, animated, redirect, null, appPageNavigateBackTo);
            }
        }

        internal async Task NotifyAppBarButtonClick(string id, string route) {

            // Flip buttons, under either id, open the native flip flyout and are not reported to
            // the web app.
            if (id == "flip" || id == "socialbaricon_flip") {
                Scripting_ShowFlipFlyout(null);
                return;	
            }
            
            await InvokeJavaScriptFunction(kWebAppGlobalController, "notifyAppBarButtonClick", id, route);
        }

        public async Task InvokeSetDeviceProperty(string key, object val) {
            await InvokeJavaScriptFunction(kWebAppGlobalDevices, "setValue", key, val);

            // A new content guide locale resets the search flyout singleton, when one exists and
            // this bridge has a page, so the old instance is not kept.
            if (string.Equals(key, kDeviceValueContentGuideLocale) && this.webViewPage != null && PhoneSearchFlyout.Instance != null) {
                PhoneSearchFlyout.ResetInstance ();
            }
        }

        public async Task ToggleAppBars() {
            await InvokeJavaScriptFunction(kWebAppGlobalController, "toggleAppBars");
        }

        /// <summary>
        /// Asks the web app what the page it shows would share (url, title, description, usage data).
        /// </summary>
        public async Task<WebAppShareContent> GetShareContent()
        {
            // The dictionary returned by the controller's getShareContent is wrapped in
            // WebAppShareContent.
            return new WebAppShareContent(await InvokeJavaScriptFunctionWithDictionaryResponse(kWebAppGlobalController, "getShareContent"));
        }

        /// <summary>
        /// The user asked for the next track of the background audio playlist; the web app's audio module picks it.
        /// </summary>
        public async Task AudioNext()
        {
            await InvokeJavaScriptFunction(kWebAppGlobalAudio, "next");
        }

        /// <summary>
        /// The user asked for the previous track of the background audio playlist; the web app's audio module picks it.
        /// </summary>
        public async Task AudioPrevious()
        {
            await InvokeJavaScriptFunction(kWebAppGlobalAudio, "previous");
        }

        private void Scripting_ShowComments(Dictionary<string, object> args)
        {
            // A missing itemId passes null on to ItemToNavigationParameter.
            var itemId = args.ContainsKey("itemId") ? (string)args["itemId"] : null;
            string parameter = Fenvodex.Views.DetailPage.ItemToNavigationParameter(itemId);
            App.NavigateToPageIfNeeded(typeof(CommentsPage), parameter);
        }

        private void Scripting_ShowDialog(Dictionary<string, object> args)
        {
            var title = args.ContainsKey("title") ? (string)args["title"] : null;
            var message = args.ContainsKey("message") ? (string)args["message"] : null;
            var buttons = args.ContainsKey("buttons") ? (JsonArray)args["buttons"] : null;

            // The response id is captured by the button callbacks below, so every press answers
            // this same script call.
            var responseId = this.GetResponseId(args);

            // The dialog starts with empty content; title and message are applied only when
            // non-empty.
            var dialog = new MessageDialog("");
            if (!String.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            if (!String.IsNullOrEmpty(message))
            {
                dialog.Content = message;
            }
            int defaultConfirmIndex = -1;
            int defaultCancelIndex = -1;
            // With no buttons the dialog gets a single localized OK whose press reports
            // button_index 0 and a null button_id.
            if (buttons == null || buttons.Count == 0)
            {
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button"), (x) =>
                {
                    var t = this.ScriptNotifyRespond(responseId, new[] { new Dictionary<string, object> { { "button_index", 0 }, { "type", "button_pressed" }, { "button_id", null } } });
                }));
            }
            else
            {
                for (int index = 0; index < buttons.Count; index++)
                {
                    var button = (JsonValue)buttons[index];
                    var buttonDictionary = button.GetObject();
                    // Each button's caption is read from the "label" key, which
                    // kScriptingPinToStartLabel holds.
                    dialog.Commands.Add(new UICommand(buttonDictionary[kScriptingPinToStartLabel].GetString(), (x) =>
                    {
                        // The id is turned into JSON text and parsed back, so a numeric id 3
                        // arrives as the number 3 and a string id as a string; without an id the
                        // text "null" parses to a JSON null.
                        var id = "null";
                        if (buttonDictionary.ContainsKey("id"))
                            id = buttonDictionary["id"].Stringify();

                        var t = this.ScriptNotifyRespond(responseId, new[] { new Dictionary<string, object> { { "type", "button_pressed" }, { "button_id", JToken.Parse(id) } } });
                    }));

                    // If several buttons carry default_confirm or default_cancel, the last one
                    // wins; e.g. confirm flags on buttons 0 and 2 leave index 2 as the default.
                    if (buttonDictionary.ContainsKey("default_confirm") && buttonDictionary["default_confirm"].GetBoolean())
                        defaultConfirmIndex = index;
                    if (buttonDictionary.ContainsKey("default_cancel") && buttonDictionary["default_cancel"].GetBoolean())
                        defaultCancelIndex = index;
                }
            }
            if (defaultConfirmIndex != -1) dialog.DefaultCommandIndex = (uint)defaultConfirmIndex;
            if (defaultCancelIndex != -1) dialog.CancelCommandIndex = (uint)defaultCancelIndex;
            // Shown through DialogManager rather than by awaiting ShowAsync here, so this handler
            // returns before any button is pressed.
            DialogManager.Show(dialog);
        }

        private void Scripting_ShowEditProfileFlyout(Dictionary<string, object> args)
        {
            var editAvatar = args.ContainsKey(kScriptingShowEditProfileFlyoutEditAvatar) && args[kScriptingShowEditProfileFlyoutEditAvatar] != null ? (bool)args[kScriptingShowEditProfileFlyoutEditAvatar] : false;
            SettingsListPage.ShowSettingDetail(typeof(Fenvodex.Views.Settings.AccountSettingsControl));
        }

        private void Scripting_ShowSection(Dictionary<string, object> args)
        {
            var sectionID = args.ContainsKey(kScriptingShowSectionId) ? (string)args[kScriptingShowSectionId] : null;
            // Missing or empty section ids are ignored.
            if (!string.IsNullOrEmpty(sectionID))
            {
                App.NavigateToSectionPageIfNeeded(sectionID);
            }
        }

        /// <summary>
        /// Handle requests to show the system share UI.
        /// </summary>
        private void Scripting_ShowShareFlyout(Dictionary<string, object> args)
        {
            SystemShare.ShowShareUI();
        }

        /// <summary>
        /// This message simply requests to update the AppBar, and does it immediately.
        /// </summary>
        private void Scripting_UpdatePhoneAppBar(Dictionary<string, object> args)
        {
            // With null args, as sent from AppReady and the bounds handler, nothing changes; a
            // dictionary with neither buttons nor menu items hides the bar below.
            if (args == null) return;
            var requestedButtons = args.ContainsKey("buttons") ? (JsonArray)args["buttons"] : null;
            // Primary buttons come from the literal "buttons" key and overflow items from
            // menuItems; both pass through the same converter.
            var buttons = this.Scripting_UpdatePhoneAppBar_ProcessAppBarButtons(requestedButtons);

            var requestedMenuItems = args.ContainsKey(kScriptingPhoneAppBarMenuItems) ? (JsonArray)args[kScriptingPhoneAppBarMenuItems] : null;
            var menuItems = this.Scripting_UpdatePhoneAppBar_ProcessAppBarButtons(requestedMenuItems);

            // At least one element in either list keeps the bar; otherwise an existing bar is
            // hidden, not removed.
            if (buttons.Count > 0 || menuItems.Count > 0)
            {
                // Modify or create a new AppBar if needed.
                var appBar = this.webViewPage.BottomAppBar as CommandBar;
                // A bar is built once with the minimal closed mode and the theme page background,
                // then reused and refilled on later updates.
                if (appBar == null)
                {
                    // Make a whole new app bar.
                    appBar = new CommandBar();
                    appBar.ClosedDisplayMode = AppBarClosedDisplayMode.Minimal;
                    appBar.Background = (Brush)Application.Current.Resources["ApplicationPageBackgroundThemeBrush"];
                    this.webViewPage.BottomAppBar = appBar;
                }

                // AppBar Management: If we're showing a flyout, hide the app bar. We see the app bar when the flyout exits.
                if (PhoneTOCFlyout.Instance != null && PhoneTOCFlyout.IsInstanceExpandedOnAncestor(App.ActivePage))
                {
                    // While a TOC or search flyout is expanded, the bar is left as it is and the
                    // flyout records that it should show the bar when it closes; otherwise the bar
                    // is made visible now.
                    PhoneTOCFlyout.Instance.AppBarWasVisible = true;
                }
                else if (PhoneSearchFlyout.Instance != null && PhoneSearchFlyout.IsInstanceExpandedOnAncestor(App.ActivePage))
                {
                    PhoneSearchFlyout.Instance.AppBarWasVisible = true;
                }
                else
                {
                    appBar.Visibility = Visibility.Visible;
                }

                // AppBarButtons collections have a maximum of 4 items when they are using the default button layout.
                // XAML adds more control width as needed to support the desired item count.
                // The app bar has a cap of 12 buttons (included the overflow menu).
                while (buttons.Count > 4)
                {
                    // Buttons beyond four move to the front of the menu one at a time, so they end
                    // up reversed: buttons a to f with menu m become buttons c, d, e, f and menu
                    // b, a, m.
                    menuItems.Insert(0, buttons.ElementAt(0));
                    buttons.RemoveAt(0);
                }


                // -- setting the PrimaryCommands
                appBar.PrimaryCommands.Clear();
                foreach (var button in buttons)
                {
                    // Both command lists are cleared and refilled on every update, so the previous
                    // buttons and their handlers leave the bar.
                    appBar.PrimaryCommands.Add(button);
                }

                // -- setting the SecondaryCommands
                appBar.SecondaryCommands.Clear();
                foreach (var button in menuItems)
                {
                    appBar.SecondaryCommands.Add(button);
                }
            }
            else
            {
                if (this.webViewPage.BottomAppBar != null)
                {
                    // AppBar Management: If we're turning off the appbar, show it if we're showing a flyout.
                    if (PhoneTOCFlyout.Instance != null && PhoneTOCFlyout.IsInstanceExpandedOnAncestor(App.ActivePage))
                    {
                        // Hiding while a flyout is expanded records that the bar must stay hidden
                        // when that flyout closes.
                        PhoneTOCFlyout.Instance.AppBarWasVisible = false;
                    }
                    else if (PhoneSearchFlyout.Instance != null && PhoneSearchFlyout.IsInstanceExpandedOnAncestor(App.ActivePage))
                    {
                        PhoneSearchFlyout.Instance.AppBarWasVisible = false;
                    }

                    // If we have a cached appbar, simply hide it.
                    this.webViewPage.BottomAppBar.Visibility = Visibility.Collapsed;
                }
            }
        }

        private ObservableCollection<ICommandBarElement> Scripting_UpdatePhoneAppBar_ProcessAppBarButtons(JsonArray requestedButtons)
        {
            // A null array yields an empty collection, which the caller treats as no items.
            var appBarButtons = new ObservableCollection<ICommandBarElement>();
            if (requestedButtons != null)
            {
                foreach (var item in requestedButtons)
                {
                    try
                    {
                        ICommandBarElement appBarButtonIC = null;
                        var requestedButton = item.GetObject();

                        // Handle the special-case buttons first and fall back to the AppBarButton class.
                        var routedEventHandler = new RoutedEventHandler((s, e) => this.NotifyAppBarButtonClick(requestedButton.GetStringOrNull("id"), requestedButton.GetStringOrNull("route")));
                        // The handler captures this iteration's requestedButton, so each button
                        // reports its own id and route; like buttons take a separate path through
                        // AppBarLikeButtonClick.
                        if (requestedButton.GetStringOrNull("type") == "like")
                        {
                            var appBarLikeButton = new AppBarToggleButton();
                            appBarLikeButton.Label = requestedButton.GetStringOrNull(kScriptingPinToStartLabel);
                            appBarLikeButton.Icon = FontUtils.IconForId(requestedButton.GetStringOrNull("icon"));
                            // Reads CurrentItem; if it is null this throws, and the catch below
                            // skips the like button while the other entries are kept.
                            appBarLikeButton.IsChecked = this.CurrentItem.IsLikedByUser;
                            appBarLikeButton.Click += delegate (object s, RoutedEventArgs e) { this.AppBarLikeButtonClick(s, requestedButton.GetStringOrNull("id"), requestedButton.GetStringOrNull("route")); };
                            appBarButtonIC = appBarLikeButton;
                        }
                        else
                        {
                            var appBarButton = new AppBarButton();
                            appBarButton.Label = requestedButton.GetStringOrNull(kScriptingPinToStartLabel);
                            appBarButton.Icon = FontUtils.IconForId(requestedButton.GetStringOrNull("icon"));
                            appBarButton.Click += routedEventHandler;
                            appBarButtonIC = appBarButton;
                        }
                        appBarButtons.Add(appBarButtonIC);
                    }
                    catch (Exception ex)
                    {
                        // A malformed entry, e.g. an array element that is not an object, is
                        // logged and skipped while the rest of the list is still built.
                        Logger.Warn("Skipping AppBarButton due to exception: {0}", ex);
                    }
                }
            }
            return appBarButtons;
        }

        private void Scripting_ShowSearchFlyout(Dictionary<string, object> args)
        {
            // Each flyout is expanded on the page's AbsoluteCanvas; the flip flyout is then
            // updated with CurrentItem.
            PhoneSearchFlyout.Instance.ExpandOnParent(this.webViewPage.AbsoluteCanvas);
        }

        private void Scripting_ShowTOCFlyout(Dictionary<string, object> args)
        {
            PhoneTOCFlyout.Instance.ExpandOnParent(this.webViewPage.AbsoluteCanvas);
        }

        private void Scripting_ShowFlipFlyout(Dictionary<string, object> args)
        {
            PhoneFlipFlyout.Instance.ExpandOnParent(this.webViewPage.AbsoluteCanvas);
            PhoneFlipFlyout.Instance.Update(this.CurrentItem);
        }

        async private Task Scripting_UploadBugAttachments(Dictionary<string, object> args)
        {
            // Without a url nothing is uploaded and the web app receives false.
            var url = args.ContainsKey(kScriptingUploadBugAttachmentsUrl) ? args[kScriptingUploadBugAttachmentsUrl] as string : null;
            var attachments = args.ContainsKey(kScriptingUploadBugAttachmentsAttachments) ? args[kScriptingUploadBugAttachmentsAttachments] as JsonObject : null;
            bool success = false;

            if (!string.IsNullOrEmpty(url))
            {
                // The web app's attachments (file name: content), then the logs and the screenshot as Jira.UploadAttachments gathers them
                var namedStreams = new Dictionary<string, Stream>();
                if (attachments != null)
                {
                    foreach (var attachment in attachments)
                    {
                        // String values are sent as their text and other JSON values as their
                        // serialized JSON; both are UTF-8 encoded into memory streams named by the
                        // attachment key.
                        var content = attachment.Value.ValueType == JsonValueType.String ? attachment.Value.GetString() : attachment.Value.Stringify();
                        namedStreams[attachment.Key] = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content));
                    }
                }

                // At most the first three log files returned by Logger.GetAllLogFiles are
                // attached.
                var logFiles = (await Logger.GetAllLogFiles()).Take(3);
                if (App.LastPageScreenshot != null)
                {
                    // A screenshot.png entry replaces any web app attachment of the same name.
                    namedStreams["screenshot.png"] = App.LastPageScreenshot.AsStreamForRead();
                }

                success = await HttpUtils.PostMultiPartAttachments(new Uri(url), logFiles, namedStreams, null);
            }

            // The response is the boolean upload result, false when no url was given.
            await ScriptNotifyRespond(GetResponseId(args), success);
        }

        async private Task AppBarLikeButtonClick(object sender, string id, string route)
        {
            // The like state is flipped to the opposite of IsLikedByUser, and the toggle is then
            // set from the item's state after ToggleLike, so the button follows whatever state the
            // item ends in; the web app is notified even without a current item.
            if (this.CurrentItem != null)
            {
                var button = sender as AppBarToggleButton;
                if (this.CurrentItem.IsLikedByUser)
                {
                    await this.CurrentItem.ToggleLike(false);
                }
                else
                {
                    await this.CurrentItem.ToggleLike(true);
                }
                
                if (button != null) button.IsChecked = this.CurrentItem.IsLikedByUser;
            }
            // Let the WebApp know about the buttons...
            await this.NotifyAppBarButtonClick(id, route);
        }

        private void Scripting_ConsoleError(Dictionary<string,object> args)
        {
            // Each field is optional and becomes null when missing; version, line and column may
            // arrive as numbers, so they go through ToString.
            string name     = args.ContainsKey(kScriptingConsoleErrorName)     ? (string)args[kScriptingConsoleErrorName]     : null;
            string message  = args.ContainsKey("message")                     ? (string)args["message"]                      : null;
            string filename = args.ContainsKey(kScriptingConsoleErrorFileName) ? (string)args[kScriptingConsoleErrorFileName] : null;

            if (!string.IsNullOrEmpty(filename))
            {
                // The path is cut to its last segment, e.g. scripts/app.js becomes app.js; a name
                // with no slash is kept whole.
                var lastSlash = filename.LastIndexOf('/');
                if (lastSlash > -1)
                {
                    filename = filename.Substring(lastSlash + 1);
                }
            }

            string version  = args.ContainsKey(kScriptingConsoleErrorVersion)  ? args[kScriptingConsoleErrorVersion].ToString()   : null;
            string lineno   = args.ContainsKey(kScriptingConsoleErrorLineNo)   ? args[kScriptingConsoleErrorLineNo].ToString()    : null;
            string colno    = args.ContainsKey(kScriptingConsoleErrorColNo)    ? args[kScriptingConsoleErrorColNo].ToString()     : null;
            string stack    = args.ContainsKey(kScriptingConsoleErrorStack)    ? (string)args[kScriptingConsoleErrorStack]                : null;

            string errorMessage = String.Format("{0}, {1}, {2}[{3}]@{4}:{5}", name, message, filename, version, lineno, colno);
            Logger.Warn("Uncaught JavaScript exception received: {0}", errorMessage);

            // Crash reports are saved only while the web server host setting is at its default;
            // otherwise the warning above is the only record.
            if (!LocalSettings.Instance.IsDefaultOverriden(LocalSettingsKey.WebServerHost))
            {
                try 
                {
                    // Throwing and catching gives the exception a stack trace before it is saved
                    // together with the JavaScript stack string.
                    Exception ex = new Exception(String.Format("JS Exception: {0}", errorMessage));
                    throw ex;
                } 
                catch (Exception exc)
                {
                    try
                    {
                        HockeyAppCrashHandler.SaveException(exc.Message, exc, stack);
                    }
                    catch (Exception e)
                    {
                        // A failure inside the crash handler is logged so it cannot escape the
                        // script call.
                        Logger.Warn("Failed HockeyApp.CrashHandler.SaveException JS Error: {0}", e);
                    }
                }
            }
        }

        private async Task Scripting_GetResourceFile(Dictionary<string,object> args)
        {
            string result = null;
            // The result stays null, and the web app receives null, unless the path matches the
            // pending share pick.
            string path = args.ContainsKey("path") ? args["path"] as string : null;
            if (!string.IsNullOrEmpty(path))
            {
                var pickerId = SharePickHelper.Instance.PendingSharePickId;
                // The pending id is cleared before the check, so it serves one request only; a
                // second request for the same file receives null.
                SharePickHelper.Instance.PendingSharePickId = null;
                // Only a path ending with that pending id is copied.
                if (path.EndsWith(pickerId))
                {
                    var file = await StorageFile.GetFileFromPathAsync(path);
                    if (file != null)
                    {
                        var randFilename = Guid.NewGuid().ToString();
                        var ext = file.FileType;
                        // The copy gets a GUID name with the original extension in the app's local
                        // folder, and its path becomes the response.
                        var localFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(randFilename + ext);
                        await file.CopyAndReplaceAsync(localFile);
                        result = localFile.Path;
                    }
                }
            }

            await ScriptNotifyRespond(GetResponseId(args), result);
        }

        private void Scripting_CloseWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                // Removed from the dictionary before closing, so the id is free for a new popup at
                // once; unknown or empty ids are ignored.
                openWebViewPopups.Remove(id);
                popup.IsOpen = false;
            }
        }

        private void Scripting_HideWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                // Hide and show only change Visibility; the popup stays open and keeps its
                // dictionary entry.
                popup.Visibility = Visibility.Collapsed;
            }
        }

        private void Scripting_ShowWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                popup.Visibility = Visibility.Visible;
            }
        }

        private void Scripting_MoveWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;

            // The frame is scaled as in GetOpenUrlWebViewRect, so a missing width or height falls
            // back to the full page size.
            var frame = GetOpenUrlWebViewRect(args);
            double x = frame.X;
            double y = frame.Y;
            double w = frame.Width;
            double h = frame.Height;

            // Duration arrives in seconds and becomes milliseconds, e.g. 0.25 becomes 250; with no
            // duration the move is applied immediately.
            double duration = args.ContainsKey("duration") ? (double)args["duration"]*1000 : 0;

            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                // The popup's child is taken as a WebViewPage whose Width and Height set the web
                // view's size.
                var contentPanel = popup.Child as WebViewPage;

                if (duration > 0)
                {
                    // One ease-out curve of power 7 is shared by every animation in this
                    // storyboard, so size and position move together.
                    var storyboard = new Storyboard();
                    var powerEase = new PowerEase();
                    powerEase.EasingMode = EasingMode.EaseOut;
                    powerEase.Power = 7;

                    // Only properties that change get an animation; EnableDependentAnimation is
                    // required for XAML to run animations of layout properties such as Width,
                    // Height and the popup offsets.
                    if (w != contentPanel.Width)
                    {
                        var anim = new DoubleAnimation();
                        anim.From = contentPanel.Width;
                        anim.To = w;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, contentPanel);
                        Storyboard.SetTargetProperty(anim, "Width");
                        storyboard.Children.Add(anim);
                    }

                    if (h != contentPanel.Height)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = contentPanel.Height;
                        anim.To = h;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, contentPanel);
                        Storyboard.SetTargetProperty(anim, "Height");
                        storyboard.Children.Add(anim);
                    }

                    if (x != popup.HorizontalOffset)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = popup.HorizontalOffset;
                        anim.To = x;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, popup);
                        Storyboard.SetTargetProperty(anim, "HorizontalOffset");
                        storyboard.Children.Add(anim);
                    }

                    if (y != popup.VerticalOffset)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = popup.VerticalOffset;
                        anim.To = y;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, popup);
                        Storyboard.SetTargetProperty(anim, "VerticalOffset");
                        storyboard.Children.Add(anim);
                    }

                    storyboard.Begin();
                }
                else
                {
                    // Without a duration the new size and offsets are applied in one step.
                    contentPanel.Width = w;
                    contentPanel.Height = h;
                    popup.HorizontalOffset = x;
                    popup.VerticalOffset = y;
                }
            }
        }

        private void Scripting_MarkItemAsReported(Dictionary<string,object> args)
        {
            var itemId = args.ContainsKey("itemId") ? args["itemId"] as string : null;
            // Unknown item ids find no item and do nothing.
            var item = Models.Item.Get(itemId);
            if (item != null)
            {
                Data.InappropriateContentReporter.Instance.MarkItemAsReported(item);
            }
        }

        private void Scripting_NotifyAppEvent(Dictionary<string,object> args)
        {
            var eventName = args.ContainsKey(kScriptingNotifyAppEventName) ? args[kScriptingNotifyAppEventName] as string : null;
            // eventData must be a JSON object; it is converted to a dictionary before subscribers
            // see it.
            var eventData = args.ContainsKey(kScriptingNotifyAppEventData) ? ConvertJsonObjectToDictionary(args[kScriptingNotifyAppEventData] as JsonObject) : null;
            var eventArgs = new WebAppEventArgs
            {
                Type = eventName,
                Data = eventData
            };
            Logger.Debug("Received app event from web app. Name {0}", eventName);
            
            // Subscribers run before CanNavigateBack and AppPageNavigateBackTo are updated below,
            // so during the event they still see the previous values.
            if (WebAppEvent != null)
            {
                WebAppEvent(this, eventArgs);
            }
           
            if (eventArgs.Type == WebAppEventArgs.Types.ControllerPresented)
            {
                // Defaults used when fields are missing: back navigation allowed, no back target,
                // stack length -1.
                bool canNavigateBack = true;
                string appPageNavigateBackTo = null;
                int stackLength = -1;
                try
                {
                    // Parsing stops at the first failure; e.g. a missing stackLength keeps the
                    // canNavigateBack already read and leaves appPageNavigateBackTo null.
                    canNavigateBack = (bool)eventArgs.Data["canNavigateBack"];
                    stackLength = int.Parse(eventArgs.Data["stackLength"].ToString());
                    appPageNavigateBackTo = eventArgs.Data.ContainsKey("appPageNavigateBackTo") ? (string)eventArgs.Data["appPageNavigateBackTo"] : null;
                }
                catch (Exception e)
                {
                    Logger.Warn("Exception caught receiving web app controllerPresented event: {0}", e);
                }
                Logger.Debug("Web app controller presented. canNavigateBack = {0}, stackLength = {1}", canNavigateBack, stackLength);
                CanNavigateBack = canNavigateBack;
                AppPageNavigateBackTo = appPageNavigateBackTo;
            }
        }

        private void Scripting_SetClickOverlay(Dictionary<string,object> args)
        {
            // The overlay is a transparent button the size of the scaled frame, shown in a popup
            // at the frame's offset.
            string responseId = GetResponseId(args);
            var id = args.ContainsKey("id") ? args["id"] as string : null;

            var frame = GetOpenUrlWebViewRect(args);
            double x = frame.X;
            double y = frame.Y;
            double w = frame.Width;
            double h = frame.Height;

            var popup   = new Popup();
            var overlay = new Button();

            overlay.Style  = Application.Current.Resources["TransparentButtonStyle"] as Style;
            overlay.Width  = w;
            overlay.Height = h;
            popup.HorizontalOffset = x;
            popup.VerticalOffset   = y;
            popup.Child            = overlay;

            // Every click and, later, the closing of the popup answer the same response id with an
            // empty dictionary and true as the third argument.
            overlay.Click += delegate(Object r, RoutedEventArgs eventArgs)
            {
                var result = new Dictionary<string, object> {};
                var t = ScriptNotifyRespond(responseId, result, true);
            };

            popup.Closed += delegate(Object r, Object eventArgs)
            {
                var result = new Dictionary<string, object> {};
                var t = ScriptNotifyRespond(responseId, result, true);
                // Removal happens here rather than in UnsetClickOverlay, so an overlay closed by
                // any means leaves the dictionary.
                if (!string.IsNullOrEmpty(id) && openClickOverlayPopups.ContainsKey(id))
                {
                    openClickOverlayPopups.Remove(id);
                }
            };

            if (!string.IsNullOrEmpty(id))
            {
                // A reused id overwrites the stored popup; overlays without an id are not tracked
                // in this dictionary.
                openClickOverlayPopups[id] = popup;
            }
            popup.IsOpen = true;
        }

        private void Scripting_UnsetClickOverlay(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openClickOverlayPopups.ContainsKey(id))
            {
                var popup = openClickOverlayPopups[id];
                // Only closes the popup; the Closed handler sends the final response and removes
                // the entry.
                if (popup != null)
                {
                    popup.IsOpen = false;
                }
            }
        }

        private Rect GetOpenUrlWebViewRect(Dictionary<string,object> args)
        {
            // Coordinates arrive in the web app's window units and scaleFactor converts them to
            // page units: windowWidth 400 on a page 800 wide gives 2, so x 10 becomes 20 and width
            // 100 becomes 200.
            double scaleFactor = 1.0;
            if (args.ContainsKey(kScriptingOpenUrlWindowWidth))
            {
                var windowWidth = (double)args[kScriptingOpenUrlWindowWidth];
                scaleFactor = webViewPage.ActualWidth / windowWidth;
            }
            double x = args.ContainsKey("x") ? (double)args["x"]*scaleFactor : 0;
            double y = args.ContainsKey("y") ? (double)args["y"]*scaleFactor : 0;
            // A missing width or height uses the page's full size unscaled; a missing x or y is 0.
            double w = args.ContainsKey(kScriptingOpenUrlWidth)  ? (double)args[kScriptingOpenUrlWidth]*scaleFactor  : webViewPage.ActualWidth;
            double h = args.ContainsKey(kScriptingOpenUrlHeight) ? (double)args[kScriptingOpenUrlHeight]*scaleFactor : webViewPage.ActualHeight;
            return new Rect(x, y, w, h);
        }

        async void BackgroundAudio_StateChanged(object sender, BackgroundAudioStateChangeEventArgs e)
        {
            // Paused maps to PAUSED, Playing to PLAYING, and every other state to ENDED.
            var result = new Dictionary<string, object> 
            {
                {"state", (e.NewState == BackgroundAudioState.Paused) ? "PAUSED" : (e.NewState == BackgroundAudioState.Playing) ? "PLAYING" : "ENDED"}
            };

            await InvokeJavaScriptFunction(kWebAppGlobalAudio, "audioStateUpdated", result);
        }

        private void Scripting_Audio_Pause(Dictionary<string,object> args)
        {
            // Playback commands are ignored until Audio.SetPlaylist has created the player.
            if (backgroundAudio != null)
            {
                backgroundAudio.Pause();
            }
        }

        private void Scripting_Audio_Resume(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Resume();
            }
        }
            
        private void Scripting_Audio_Seek(Dictionary<string,object> args)
        {
            if (backgroundAudio != null && args.ContainsKey(kScriptingAudioTime))
            {
                // A call without the time key does nothing; the value is passed to Seek as a
                // double.
                backgroundAudio.Seek((double)args[kScriptingAudioTime]);
            }
        }

        private void Scripting_Audio_Stop(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Stop();
            }
        }

        private void Scripting_Audio_Next(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Next();
            }
        }

        private void Scripting_Audio_Previous(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Previous();
            }
        }

        private void Scripting_Audio_SetPlaylist(Dictionary<string,object> args)
        {
            // Any current audio is stopped first, even if the new playlist is missing or has no
            // usable items.
            var playlist = args.ContainsKey(kScriptingAudioPlaylist) ? args[kScriptingAudioPlaylist] as JsonArray : null;
            if (backgroundAudio != null)
            {
                backgroundAudio.Stop();
            }
            if (playlist != null)
            {
                var fenvodexPlaylist = new BackgroundAudioPlaylist();
                foreach (var jsonPlaylistItem in playlist)
                {
                    try
                    {
                        var jsonObject = jsonPlaylistItem.GetObject();
                        // Entries whose audioURL is not a string get no audio uri and are left
                        // out; the other fields become null when they are not strings.
                        var audioUri = (jsonObject["audioURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["audioURL"].GetString()) : null;
                        if (audioUri != null) 
                        {
                            fenvodexPlaylist.Add(new BackgroundAudioPlaylistItem {
                                AudioUri  = audioUri,
                                Id        = (jsonObject["id"].ValueType == JsonValueType.String) ? jsonObject["id"].GetString() : null,
                                Artist    = (jsonObject["artist"].ValueType == JsonValueType.String) ? jsonObject["artist"].GetString() : null,
                                Title     = (jsonObject["title"].ValueType == JsonValueType.String) ? jsonObject["title"].GetString() : null,
                                ImageUri  = (jsonObject["imageURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["imageURL"].GetString()) : null,
                                ItemUri   = (jsonObject["itemURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["itemURL"].GetString()) : null,
                                FlipRoute = (jsonObject["flipRoute"].ValueType == JsonValueType.String) ? jsonObject["flipRoute"].GetString() : null
                            });
                        }
                    } 
                    catch (Exception e)
                    {
                        // An entry that raises an exception, e.g. one that is not an object, is
                        // logged and skipped while the rest are still added.
                        Logger.Warn("Skipping audio playlist item due to bad input: {0}", e);
                    }
                }
                if (fenvodexPlaylist.Count > 0)
                {
                    // The player and its controls are made once and reused; StateChanged is
                    // subscribed only at creation, so state events reach the web app once each.
                    if (backgroundAudio == null)
                    {
                        backgroundAudio = new BackgroundAudio();
                        backgroundAudio.Initialize();
                        backgroundAudio.StateChanged += BackgroundAudio_StateChanged;
                    }
                    if (audioControls == null)
                    {
                        audioControls = new AudioControls();
                    }
                    audioControls.AttachToBackgroundAudio(backgroundAudio);
                    // Controls are attached but stay hidden until Audio.ShowControls, and are
                    // added to the canvas only while they have no parent.
                    audioControls.Visibility = Visibility.Collapsed;
                    if (audioControls.Parent == null)
                    {
                        webViewPage.AbsoluteCanvas.Children.Add(audioControls);
                    }
                    backgroundAudio.SetPlaylist(fenvodexPlaylist);
                    // Playback starts at the first item of the new list.
                    backgroundAudio.Play(0);
                }
            }
        }

        private void Scripting_Audio_ShowControls(Dictionary<string,object> args)
        {
            // The position keys are the ones ShowPopupMenu uses; y defaults to half the page
            // height.
            double x = args.ContainsKey(kScriptingShowPopupMenuPositionX) ? (double)args[kScriptingShowPopupMenuPositionX] : webViewPage.ActualWidth / 2;
            double y = args.ContainsKey(kScriptingShowPopupMenuPositionY) ? (double)args[kScriptingShowPopupMenuPositionY] : webViewPage.ActualHeight / 2;
            double w = args.ContainsKey(kScriptingShowPopupMenuPositionWidth) ? (double)args[kScriptingShowPopupMenuPositionWidth] : 0;
            double h = args.ContainsKey(kScriptingShowPopupMenuPositionHeight) ? (double)args[kScriptingShowPopupMenuPositionHeight] : 0;
            if (audioControls != null)
            {
                // The controls sit at left 50 with their bottom edge at y, e.g. y 600 and a height
                // of 80 give a top of 520.
                Canvas.SetLeft(audioControls, 50);
                Canvas.SetTop(audioControls, y - audioControls.Height);
                audioControls.Visibility = Visibility.Visible;
            }
        }

        private void Scripting_Audio_HideControls(Dictionary<string,object> args)
        {
            if (audioControls != null)
            {
                audioControls.Visibility = Visibility.Collapsed;
            }
        }

        private void Scripting_PopToHome(Dictionary<string,object> args)
        {
            webViewPage.GoHome(this, new RoutedEventArgs());
        }

        private async Task Scripting_PopWebView(Dictionary<string,object> args)
        {
            // Runs on the UI thread: steps back in the web view history when it can, otherwise
            // goes home as PopToHome does.
            await App.RunOnUIThread(() => 
            {
                if (webViewPage.WebView.CanGoBack)
                {
                    webViewPage.WebView.GoBack();
                }
                else
                {
                    webViewPage.GoHome(this, new RoutedEventArgs());
                }
            });
        }

        private async Task MarkWebAppReady()
        {
            // Raises WebAppReady and then asks Usage to process its queued events.
            IsWebAppReady = true;
            if (WebAppReady != null)
            {
                WebAppReady(this, new EventArgs());
            }
            await Usage.Instance.ProcessQueuedEvents();
        }

        private async void HandShakeFailedRepair(IUICommand command)
        {
            // RestartWebApp uses the same App.ReloadWebApp call.
            await ((App)App.Current).ReloadWebApp();
        }

        public async Task Scripting_CaptureWebView(Dictionary<string, object> args)
        {
            // Grab an image of the specified web view, stretch it to the requested size and return the Base64 data URI as JSON data

            var responseId = GetResponseId(args);
            try
            {
                // Only ids of tracked web view popups can be captured; any miss, empty stream or
                // exception ends in the ScriptNotifyFailure below.
                string webViewId = args.ContainsKey("id") ? args["id"] as string : null;
                if (!string.IsNullOrEmpty(webViewId) && openWebViewPopups.ContainsKey(webViewId))
                {
                    var popup = openWebViewPopups[webViewId];
                    // This local shadows the webViewPage field and refers to the page inside the
                    // popup.
                    var webViewPage = popup.Child as Views.WebViewPage;
                    if (webViewPage != null)
                    {
                        double maxLength;
                        if (args.ContainsKey(kScriptingCaptureWebViewMaxLength))
                        {
                            // A given maxLength wins; otherwise it is the longer side times
                            // scaleFactor, e.g. a 480 by 800 page at 0.5 gives 400.
                            maxLength = (double)args[kScriptingCaptureWebViewMaxLength];
                        }
                        else
                        {
                            var scaleFactor = args.ContainsKey(kScriptingCaptureWebViewScaleFactor) ? (double)args[kScriptingCaptureWebViewScaleFactor] : 1.0;
                            maxLength = Math.Max(webViewPage.ActualWidth, webViewPage.ActualHeight) * scaleFactor;
                        }

                        // The cast to uint drops the fraction, e.g. 400.7 becomes 400.
                        var stream = await webViewPage.CaptureScreenshot((uint)maxLength);
                        if (stream != null)
                        {
                            var base64String = await ImageUtils.ConvertImageStreamToBase64String(stream);
                            // Success returns early, so the failure response is sent only on the
                            // other paths.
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

        private async Task Scripting_PinToStart(Dictionary<string, object> args)
        {
            // id becomes the tile id and deeplink its arguments; labelColor "dark" in any case
            // selects dark text, anything else light; roaming defaults to true and the confirm
            // point to the page centre.
            var sectionID = args.ContainsKey("id") ? (string)args["id"] : null;
            var pinToStartDeeplink = args.ContainsKey(kScriptingPinToStartDeeplink) ? (string)args[kScriptingPinToStartDeeplink] : null;
            var pinToStartLabel = args.ContainsKey(kScriptingPinToStartLabel) ? (string)args[kScriptingPinToStartLabel] : String.Empty;
            var labelColor = args.ContainsKey(kScriptingPinToStartLabelColor) && String.Equals((string)args[kScriptingPinToStartLabelColor], "dark", StringComparison.OrdinalIgnoreCase) ? ForegroundText.Dark : ForegroundText.Light;
            var roaming = args.ContainsKey(kScriptingPinToStartRoaming) ? (bool)args[kScriptingPinToStartRoaming] : true;
            var pinToStartConfirmPositionX = args.ContainsKey(kScriptingPinToStartConfirmPositionX) ? (double)args[kScriptingPinToStartConfirmPositionX] : this.webViewPage.ActualWidth / 2.0;
            var pinToStartConfirmPositionY = args.ContainsKey(kScriptingPinToStartConfirmPositionY) ? (double)args[kScriptingPinToStartConfirmPositionY] : this.webViewPage.ActualHeight / 2.0;
            var pinToStartUsageData = args.ContainsKey(kScriptingPinToStartUsageData) ? ConvertJsonObjectToDictionary(args[kScriptingPinToStartUsageData] as JsonObject) : null;

            var responseId = this.GetResponseId(args);

            try
            {
                // A missing id or deeplink answers false without pinning.
                if (String.IsNullOrEmpty(pinToStartDeeplink) || String.IsNullOrEmpty(sectionID))
                {
                    await ScriptNotifyRespond(responseId, false);
                    return;
                }

                // Handle images

                var localFileUris = new Dictionary<string, Uri>();
                var remoteFileUris = new Dictionary<string, Uri>();
                // Each size reads an image argument such as image150x150; the value here is the
                // package asset used as fallback, and 30x30 has none.
                var tileImageSizes = new Dictionary<string, string>() {
                    {"30x30", null},
                    {"70x70", "ms-appx:///Assets/SmallLogo.png"},
                    {"150x150", "ms-appx:///Assets/Logo.png"},
                    {"310x150", "ms-appx:///Assets/WideLogo.png"},
                    {"310x310", "ms-appx:///Assets/LargeLogo.png"},
                };

                foreach (var tileImageSizePair in tileImageSizes)
                {
                    var tileImageSize = tileImageSizePair.Key;
                    var fallbackLocalFile = tileImageSizePair.Value;
                    var tileImageSizeArgumentName = String.Format("image{0}", tileImageSize);
                    var remoteFileUriString = args.ContainsKey(tileImageSizeArgumentName) ? args[tileImageSizeArgumentName] as string : null;

                    if (!String.IsNullOrEmpty(remoteFileUriString))
                    {
                        try
                        {
                            // A URL is downloaded once, so when two sizes name the same URL both
                            // use the single downloaded file.
                            if (!remoteFileUris.ContainsKey(remoteFileUriString))
                            {
                                var localFileUri = FileUtils.BuildLocalFileUri(true, String.Empty, kTileImageCacheDirectory, sectionID, String.Format("{0}.{1}", tileImageSize, "jpg"));

                                await HttpUtils.DownloadRemoteFileToLocalFileUri(new Uri(remoteFileUriString), localFileUri);
                                remoteFileUris[remoteFileUriString] = localFileUri;
                            }

                            localFileUris[tileImageSize] = remoteFileUris[remoteFileUriString];
                        }
                        catch (Exception e)
                        {
                            // A failed download is logged, and the size falls back to its package
                            // asset.
                            Logger.Debug("Swallowing failure fetching remote image for secondary tile: {0}", e);
                        }
                    }

                    if (!localFileUris.ContainsKey(tileImageSize) && !String.IsNullOrEmpty(fallbackLocalFile))
                    {
                        localFileUris[tileImageSize] = new Uri(fallbackLocalFile);
                    }
                }

                // Create and pin the secondary tile

                var secondaryTile = new SecondaryTile(sectionID,
                                                                        pinToStartLabel,
                                                                        pinToStartDeeplink,
                                                                        localFileUris["150x150"],
                                                                        TileSize.Square150x150);
                // 150x150 always has a value through its fallback; the other logos are set only
                // when present.
                if (localFileUris.ContainsKey("310x150")) secondaryTile.VisualElements.Wide310x150Logo = localFileUris["310x150"];
                if (localFileUris.ContainsKey("310x310")) secondaryTile.VisualElements.Square310x310Logo = localFileUris["310x310"];
                if (localFileUris.ContainsKey("30x30")) secondaryTile.VisualElements.Square30x30Logo = localFileUris["30x30"];

                secondaryTile.VisualElements.ShowNameOnSquare150x150Logo = true;
                secondaryTile.VisualElements.ShowNameOnWide310x150Logo = true;
                secondaryTile.VisualElements.ShowNameOnSquare310x310Logo = true;
                secondaryTile.VisualElements.ForegroundText = labelColor;
                secondaryTile.RoamingEnabled = roaming;

                // The system confirmation is anchored above a 1 by 1 rect at the confirm point,
                // and the result tells whether the tile was pinned.
                var isPinSuccessful = await secondaryTile.RequestCreateForSelectionAsync(new Windows.Foundation.Rect(pinToStartConfirmPositionX, pinToStartConfirmPositionY, 1, 1), Windows.UI.Popups.Placement.Above);

                await ScriptNotifyRespond(responseId, isPinSuccessful);

                // Usage receives whether the tile's DisplayName differs from the requested label,
                // the pin result and the usage data.
                await Fenvodex.Services.Usage.Instance.EmitPinToStart(!String.Equals(pinToStartLabel, secondaryTile.DisplayName), isPinSuccessful, pinToStartUsageData);
                return;
            }
            catch (Exception e)
            {
                Logger.Debug("Uncaught exception in Scripting_PinToStart: {0}", e);
            }

            // Reached only after an exception; the web app receives false.
            await ScriptNotifyRespond(responseId, false);
        }

        private async Task Scripting_GetBackgroundAudioPosition(Dictionary<string, object> args)
        {
            var responseId = this.GetResponseId(args);
            if (backgroundAudio != null)
            {
                // Answers with the player's Position, or with a failure while no playlist has
                // created the player; Duration below works the same way.
                await ScriptNotifyRespond(responseId, backgroundAudio.Position, false);
            }
            else
            {
                await ScriptNotifyFailure(responseId);
            }
        }


        private async Task Scripting_GetBackgroundAudioDuration(Dictionary<string, object> args)
        {
            var responseId = this.GetResponseId(args);
            if (backgroundAudio != null)
            {
                await ScriptNotifyRespond(responseId, backgroundAudio.Duration, false);
            }
            else
            {
                await ScriptNotifyFailure(responseId);
            }
        }

        private async Task Scripting_ResetTuuid(Dictionary<string, object> args)
        {
            Logger.Debug("Scripting_ResetTuuid");
            var responseId = this.GetResponseId(args);

            // The web app receives the new value read after ResetTuuid.
            DeviceInfo.ResetTuuid();
            await ScriptNotifyRespond(responseId, DeviceInfo.Tuuid);
        }

        private async Task Scripting_RestartApp(Dictionary<string, object> args)
        {
            await (Application.Current as App).ReloadWebApp();
        }

        private async Task Scripting_RateInAppStore(Dictionary<string, object> args)
        {
            // A configured AppRateMeURL must be an absolute URI; without one the Store review page
            // for this package's family name is opened.
            string url = Static.AppConfig.Instance.Get("AppRateMeURL");
            Uri reviewUri;

            if (String.IsNullOrEmpty(url))
            {
                reviewUri = new Uri(String.Format("ms-windows-store:REVIEW?PFN={0}", Package.Current.Id.FamilyName));
            }
            else
            {
                reviewUri = new Uri(url, UriKind.Absolute);
            }

            // Launch the store page for reviews
            await Windows.System.Launcher.LaunchUriAsync(reviewUri);
            return;
        }
    }
}
