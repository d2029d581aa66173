using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Util;
using Fenvodex.Utils;
using Fenvodex.ViewModel;
using Fenvodex.Views;
using Fenvodex.Web;
using Fenvodex.Web.Block;
using Fenvodex.Web.Block.CustomTemplate;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.Store;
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
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.Web.Http;
using WindowsPhone.Common;
using UmengAnalytics;

using Windows.UI.Xaml.Navigation;
namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        #region Scripting argument keys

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

        private const string kWebAppGlobalController = "FLAppController";
        private const string kWebAppGlobalAudio = "require('devices/audio')";
        private const string kWebAppGlobalDevices = "require('devices')";

        private const int kHandshakeInterval = 2000;

        private WebViewPage webViewPage;
        private BackgroundAudio backgroundAudio;
        private AudioControls audioControls;
        private Dictionary<string, Popup> openWebViewPopups;
        private Dictionary<string, Popup> openClickOverlayPopups;
        private List<Popup> openUnidentifiedWebViewPopups;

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

        public const string kDeviceValueContentGuideLocale = "cgLocale";
        public const string kDeviceValueInternetConnection = "internetConnection";
        public const string kDeviceValueLowMemory = "lowMemory";
        public const string kDeviceValueShareTarget = "shareTarget";

        public const string kTileImageCacheDirectory = "SecondaryTileImages";

        #endregion // Some magic strings
        #endregion // Public data

        public WebAppJavaScriptBridge(WebView webView, WebViewPage webViewPage)
            : base(webView)
        {
            this.webViewPage = webViewPage;
            this.openWebViewPopups = new Dictionary<string, Popup>();
            this.openClickOverlayPopups = new Dictionary<string, Popup>();
            this.openUnidentifiedWebViewPopups = new List<Popup>();

            // Register scripting delegates.
            AddScriptingDelegate("Console.Log", Scripting_ConsoleLog, false);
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

            AddAsyncScriptingDelegate("OpenUrl", Scripting_OpenUrl);
            AddAsyncScriptingDelegate("PopWebView", Scripting_PopWebView);
            AddAsyncScriptingDelegate("PinToStart", Scripting_PinToStart);
            AddAsyncScriptingDelegate("UnpinFromStart", Scripting_UnpinFromStart);
            AddAsyncScriptingDelegate("GetSecondaryTiles", Scripting_GetSecondaryTiles);
            AddAsyncScriptingDelegate("GetResourceFile", Scripting_GetResourceFile);
            AddAsyncScriptingDelegate("UploadBugAttachments", Scripting_UploadBugAttachments);
            AddAsyncScriptingDelegate("ResetTuuid", Scripting_ResetTuuid);
            AddAsyncScriptingDelegate("CheckInternetConnection", Scripting_CheckInternetConnection);
            AddAsyncScriptingDelegate("CaptureWebView", Scripting_CaptureWebView);
            AddAsyncScriptingDelegate("AppReady", Scripting_AppReady);
            AddAsyncScriptingDelegate("ShowPopupMenu", Scripting_ShowPopupMenu);
            AddAsyncScriptingDelegate("RateInAppStore", Scripting_RateInAppStore);
            AddAsyncScriptingDelegate("Audio.GetPosition", Scripting_Audio_GetPosition, false);
            AddAsyncScriptingDelegate("Audio.GetDuration", Scripting_Audio_GetDuration, false);
            AddAsyncScriptingDelegate("RestartWebApp", Scripting_RestartWebApp);
            
            AddScriptingDelegate("UpdateWindowsPhoneAppBar", Scripting_UpdatePhoneAppBar);
            AddScriptingDelegate("ShowSearchFlyout", Scripting_ShowSearchFlyout);
            AddScriptingDelegate("ShowTOCFlyout", Scripting_ShowTOCFlyout);
            AddScriptingDelegate("ShowFlipFlyout", Scripting_ShowFlipFlyout);
            AddScriptingDelegate("ShowComments", Scripting_ShowComments);
            AddScriptingDelegate("MarkItemAsReported", Scripting_MarkItemAsReported);
        }

        public override void OnStarted()
        {
            NetworkInformation.NetworkStatusChanged += this.NetworkInformation_NetworkStatusChanged;

            // If we have not set the start time, then we're just starting the web app.  Initialize the handshake timer.
            if (!startTime.HasValue)
            {
                startTime = DateTime.UtcNow;

                if (Static.AppConfig.Instance.Get("WebAppHandshakeTimeout") != null)
                {
                    handshakeTimer = App.RunTimerOnUIThread(OnHandshakeTimerTick, kHandshakeInterval);
                }
            }

            ApplicationView appView = ApplicationView.GetForCurrentView();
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
            timer.Stop();

            var isInternetConnected = Helpers.IsInternetConnectionAvailable();

            if (!isInternetConnected)
            {
                string cacheKey = Fenvodex.Json.Converter.SerializeObject(Fenvodex.Static.AppConfig.Instance.Get(Strings.kFLUiDataDashboardUrl));
                if (webViewPage.webViewCacheManager.isCacheExist(cacheKey))
                {
                    AnalyticsManager.Instance.LogEvent(Strings.kLogUsageEventLaunchingApp,
                                                   new Dictionary<string, string> {
                          { "cacheResult", "network error and cache hit" },
                    });
                }
                return;
            }

            MessageDialog msg = new MessageDialog(Strings.kHandshakeFailedMessage,Strings.kHandshakeFailedTitle);

            UICommand recovery = new UICommand(Strings.kHandshakeFailedRepairCommandLabel, HandShakeFailedRepair);
            msg.Commands.Add(recovery);

            UICommand forceQuit = new UICommand(Strings.kHandshakeFailedQuitCommandLabel, (command) =>
            {
                CoreApplication.Exit();
            });

            msg.Commands.Add(forceQuit);
            
            await msg.ShowAsync(); 
        }

        async void HandShakeFailedRepair(IUICommand command)
        {
            // Not a "real" repair, just a cover-up by removing the UI webview item cache.
            await webViewPage.ClearAppCacheAndReload();
        }

        public override void OnStopped()
        {
            NetworkInformation.NetworkStatusChanged -= this.NetworkInformation_NetworkStatusChanged;
            if (handshakeTimer != null)
            {
                handshakeTimer.Stop();
            }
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
                handshakeTimer.Stop();
                handshakeTimer = null;
            }

            IsWebAppReady = true;
            await CallJavaScript(kWebAppGlobalController + ".onAppReady()");
            await CallJavaScript(kWebAppGlobalDevices + ".screenOrientationChanged()");

            await Scripting_CheckInternetConnection(null);
            Scripting_UpdatePhoneAppBar(null);
            await Scripting_CheckLowMemory(null);

            if (WebAppReady != null)
            {
                WebAppReady(this, new EventArgs());
            }
        }

        private async Task Scripting_CaptureWebView(Dictionary<string, object> args)
        {
            await this.webViewPage.DismissDialogs();
            await this.webViewPage.DismissOverlays();
            long id = GetScriptId(args);
            double maxLength = this.GetArgument<double>(args, kScriptingCaptureWebViewMaxLength);
            double scaleFactor = this.GetArgument<double>(args, kScriptingCaptureWebViewScaleFactor);
            if (maxLength <= 0)
            {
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
                await WebAppJavaScriptBridge.SetBitmap(
                    CallJavaScript(
                        FLJavaScriptStrings.Replace("args.imageData", FLJavaScriptStrings.callbackNamePrefix, (object)id)),
                    scaledImage);
            }
            catch (ArgumentException ex)
            {
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+AppReady+" + callbackNamePrefix + "+Failed and exception" + ex);
                CallJavaScript("FLAppController.onAppReady();");
            }
            catch (Exception ex)
            {
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+AppReady+" + callbackNamePrefix + "+Failed and exception" + ex);
                CallJavaScript("FLAppController.onAppReady();");
            }
        }

        private async Task Scripting_CheckInternetConnection(Dictionary<string, object> args)
        {
            try
            {
                await this.Scripting_PassRelatedDevData(this.IsInternetConnectionAvailable(), FLJavaScriptStrings.kDeviceValueInternetConnection);
            }
            catch (ArgumentException ex)
            {
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+CheckInternetConnection+Failed and exception" + ex);
            }
            catch (Exception ex)
            {
                UmengAnalyticsManager.Instance.LogEvent("WebAppJavaScriptBridge+CheckInternetConnection+Failed and exception" + ex);
            }
        }

        private void Scripting_ConsoleLog(Dictionary<string, object> args)
        {
            if (args.ContainsKey(kScriptingConsoleMessage))
            {
                Logger.Debug("[WebView] {0}", args[kScriptingConsoleMessage]);
            }
        }
    }
}
