/*
 * Hosts the application object that drives startup, activation, suspension and navigation for the
 * phone app. Launch, protocol, file-picker and share-target activations all lead into
 * InitializeRootFrameOrNavigate. That method creates or reuses the root Frame, then either runs
 * LaunchStartupTasks or opens a pending section directly. Startup loads the app config and other
 * stores in parallel. The config's Done event then checks versions, runs the regional reachability
 * check and resets topic settings before WebViewPrefetcher_Complete chooses the cover, flip or
 * home page. Static state such as CurrentLaunchArguments, ActiveShareTargetOperation and
 * requireUpdatePromptShown is shared across these paths and cleared or locked once acted on.
 */
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Resources;
using Fenvodex.Models;
using User = Fenvodex.Models.User;
using Fenvodex.Device;
using System.Threading.Tasks;
using Fenvodex.Common;
using Windows.Storage.Pickers;
using Fenvodex.Services;
using Fenvodex.Views;
using Fenvodex.Web;
using Windows.UI;
using Windows.UI.Xaml.Media;
using Windows.UI.Popups;
using Windows.UI.Xaml.Input;
using Windows.UI.Core;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Notifications;
using Windows.Foundation;
using Windows.System;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.ApplicationModel.Resources.Core;
using Fenvodex.Static;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using Fenvodex.Views.Settings;
using Fenvodex.Views.HomeFeed;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Networking.PushNotifications;
using Windows.ApplicationModel.DataTransfer.ShareTarget;
using Windows.Storage.AccessCache;
using System.Net;
using Windows.Foundation.Metadata;

namespace Fenvodex
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application
    {
        /// <summary>
        /// Indicates how long it takes to check whether we should refresh App Config
        /// </summary>
        private static readonly TimeSpan kAppConfigRefreshInterval = TimeSpan.FromMinutes(5.0);
        /// <summary>
        /// Shorter interval used by HandleAppReactivated when the config did not come from the
        /// remote source, so such a config is reloaded sooner. For example, a non-remote config
        /// loaded 2 minutes ago is reloaded, while a remote one of the same age is not.
        /// </summary>
        private static readonly TimeSpan kCachedAppConfigRefreshInterval = TimeSpan.FromMinutes(1.0);
        /// <summary>
        /// Indicates how long it takes to show the offline dialog again
        /// </summary>
        private static readonly TimeSpan kOfflineDialogShowInterval = TimeSpan.FromMinutes(1.0);

        /// <summary>
        /// Indicates how long it takes to show the beta update prompt dialog again
        /// </summary>
        private static readonly TimeSpan kBetaUpdatePromptInterval = TimeSpan.FromMinutes(1.0);

        // HockeyApp

        public static readonly string kHockeyAppAPIKey = new Windows.ApplicationModel.Resources.ResourceLoader().GetString("HockeyAppAPIKeyWindowsPhoneExternal");

        private const string kPrefetchExtraInfoKeyWebAppStartUrl = "webAppStartUrl";
        /// <summary>
        /// Default hosts pinged by CheckChinaVariant when the config's ChinaVariantCheckList yields
        /// no entries; if either fails to answer, the exit dialog is shown.
        /// </summary>
        private const string kFenvodexHostForChinaVariantCheck = "https://prod.newsreader.example";
        private const string kFacebookHostForChinaVariantCheck = "https://www.facebook.com";
        private const bool kAskBeforeSendingCrashReports = false;
        /// <summary>
        /// Set on each activation from the previous execution state. When true, startup restores
        /// the saved SuspensionManager session, and WebViewPrefetcher_Complete keeps the restored
        /// page instead of navigating to HomePage.
        /// </summary>
        private bool _shouldRestoreState = false;
        private WebViewPrefetcher webViewPrefetcher;
        private WebViewPrefetcherSource webViewPrefetcherSource;
        /// <summary>
        /// Holds the DeviceInfo.IsNetworkOnline value recorded at startup, at a config reload or
        /// when the offline dialog shows. It starts true, so HandleAppReactivated treats a reload
        /// as "network came back" only after an offline value was recorded.
        /// </summary>
        private bool lastOfflineNetworkState = true;
        /// <summary>
        /// MinValue lets the first offline dialog show at once; ShowOfflineDialog compares against
        /// this time to allow at most one dialog per kOfflineDialogShowInterval.
        /// </summary>
        private DateTime lastOfflineDialogShowTime = DateTime.MinValue;
        /// <summary>
        /// Language seen at the previous CheckLocaleChanged call; it is null until the first call.
        /// </summary>
        private string lastDetectedLanguage;
        /// <summary>
        /// Set once RequiredUpdatePage has been shown; while it is set, NavigateToPage refuses
        /// every navigation, so the user stays on that page.
        /// </summary>
        private static bool requireUpdatePromptShown;

        /// <summary>
        /// Gets or sets the launch arguments passed in.
        /// </summary>
        public static string CurrentLaunchArguments { get; set; }

        /// <summary>
        /// Most recent screenshot stored by CaptureScreenshot; a failed capture leaves it
        /// unchanged, so it may come from an earlier page.
        /// </summary>
        public static InMemoryRandomAccessStream LastPageScreenshot { get; private set; }

        /// <summary>
        /// Initializes the singleton Application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            // The loader is set before InitializeComponent parses App.xaml, so custom resource
            // references in that markup resolve through the client strings.
            CustomXamlResourceLoader.Current = Strings.ClientStrings.Instance;
            InitializeComponent();
            // OnSuspending saves session state and liked items; OnResuming restarts tracking and
            // may restore state.
            this.Suspending += OnSuspending;
            this.Resuming += OnResuming;
        }

        /// <summary>
        /// Starts the function on the thread pool without awaiting it. Only exceptions thrown while
        /// scheduling are caught and logged here; faults inside the returned task are not observed
        /// by this method.
        /// </summary>
        public static void RunOnBackgroundThread(Func<Task> backgroundFunction)
        {
            try
            {
                Task.Run(backgroundFunction);
            }
            catch (Exception e)
            {
                Logger.Warn("Exception caught starting callback on background thread: {0}", e);
            }
        }

        /// <summary>
        /// Queues the callback on the main view's dispatcher at normal priority and awaits the
        /// dispatch. Any exception surfaced by the await is logged rather than thrown to the
        /// caller.
        /// </summary>
        public static async Task RunOnUIThread(DispatchedHandler agileCallback)
        {
            try
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, agileCallback);
            }
            catch (Exception e)
            {
                Logger.Warn("Exception caught starting callback on UI thread: {0}", e);
            }
        }

        /// <summary>
        /// Creates and starts a repeating DispatcherTimer, which is tied to the calling thread's
        /// dispatcher. Each tick passes the timer itself as the second argument so the callback can
        /// stop it. The caller owns the returned timer, and it keeps ticking until stopped.
        /// </summary>
        public static DispatcherTimer RunTimerOnUIThread(EventHandler<DispatcherTimer> callback, int intervalMilliseconds)
        {
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(intervalMilliseconds) };
            timer.Tick += (sender, e) => callback(sender, timer);
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Returns the page shown in the window's root Frame, or null when there is no current
        /// window, the content is not a Frame, or the frame's content is not a Page.
        /// </summary>
        public static Page ActivePage
        {
            get
            {
                var frame = Window.Current != null ? Window.Current.Content as Frame : null;
                return frame != null ? frame.Content as Page : null;
            }
        }

        public static WebAppJavaScriptBridge ActiveWebAppJavaScriptBridge
        {
            // Always returns null.
            get { return null; }
        }

        /// <summary>
        /// Share operation from the latest share-target activation. While it is set, post-startup
        /// and post-login navigation go to FlipPage. OnFlipSuccess or OnFlipFailure clears it after
        /// reporting.
        /// </summary>
        public static ShareOperation ActiveShareTargetOperation { get; private set; }

        /// <summary>
        /// After the history is emptied, the active BasePage, if any, is asked to update its page
        /// key.
        /// </summary>
        public static void ClearFrameBackStack()
        {
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.BackStack.Clear();
                var basePage = ActivePage as BasePage;
                if (basePage != null)
                    basePage.UpdatePageKey();
            }
        }

        /// <summary>
        /// Central navigation routine used by the other navigate helpers. Leaving LoadingPage
        /// always clears the back stack, so Back cannot return to the loading screen. It returns
        /// false without navigating while the required-update prompt is shown, and also when
        /// Frame.Navigate fails.
        /// </summary>
        public static bool NavigateToPage(Type sourcePageType, object parameter = null, bool clearBackStack = false)
        {

            Logger.Debug("Navigating to page {0} with paremeter {1}", sourcePageType, parameter);
            var navigated = false;
            // Checked before navigation: true means the page being replaced is the loading screen.
            var loading = ActivePage != null && ActivePage.GetType() == typeof(LoadingPage);
            clearBackStack |= loading;
            // Try to navigate
            var rootFrame = Window.Current.Content as Frame;
            // Transitions are removed when leaving LoadingPage, so that move is not animated. They
            // are put back on the next navigation from any other page.
            if (loading && rootFrame.ContentTransitions != null)
            {
                // Remove transition collection when loading
                rootFrame.ContentTransitions = null;
            }
            else if (!loading && rootFrame.ContentTransitions == null)
            {
                // Restore transition collection
                rootFrame.ContentTransitions = new TransitionCollection { new NavigationThemeTransition() };
            }

            if (requireUpdatePromptShown)
            {
                Logger.Warn("Skipping NavigateToPage since require update prompt is shown.");
            }
            else
            {
                if (parameter == null)
                {
                    navigated = rootFrame.Navigate(sourcePageType);
                }
                else
                {
                    navigated = rootFrame.Navigate(sourcePageType, parameter);
                }
            }

            // Clearing happens only after a successful navigation, so a failed Navigate leaves the
            // history intact.
            if (navigated && clearBackStack)
            {
                ClearFrameBackStack();
            }

            return navigated;
        }

        /// <summary>
        /// Routes a section id to the profile page or the section page. For example, an id
        /// containing "fenvodex/user%2F" opens ProfilePage, unless skipProfilePage is true, in
        /// which case it falls through to SectionPage. An id equal to the remoteid of the
        /// SectionPage already shown is skipped, and the method returns false.
        /// </summary>
        public static bool NavigateToSectionPageIfNeeded(string remoteId, bool skipProfilePage=false)
        {
            bool navigated = false;

            // The match is on the URL-encoded form with %2F, so an id with a literal slash after
            // "user" does not count as a profile.
            if (remoteId != null && remoteId.IndexOf(@"fenvodex/user%2F") != -1 && !skipProfilePage)
            {
                navigated = NavigateToPage(typeof(ProfilePage), remoteId);
            }
            else
            {
                var sectionPage = ActivePage as SectionPage;
                // string.Equals is ordinal and case-sensitive, so ids that differ only in case
                // navigate again.
                if (sectionPage != null && sectionPage.Section != null && string.Equals(sectionPage.Section.remoteid, remoteId))
                {
                    Logger.Warn("Skipping NavigateToPage for section {0} since already shown.", remoteId);
                }
                else
                {
                    navigated = NavigateToPage(typeof(SectionPage), remoteId);
                }
            }
           
            return navigated;
        }

        /// <summary>
        /// Avoids stacking a second page of the type already shown. Only the type is compared, not
        /// the parameter, so opening FlipPage with a new link while FlipPage is active is skipped
        /// and returns false.
        /// </summary>
        public static bool NavigateToPageIfNeeded(Type sourcePageType, object parameter = null)
        {
            var navigated = false;
            if (ActivePage != null && ActivePage.GetType() == sourcePageType)
            {
                Logger.Warn("Skipping NavigateToPage since page type is already shown.");
            }
            else
            {
                // HomePage, FirstLaunchCoverPage and RequiredUpdatePage become the root of
                // history, so Back cannot leave them for an earlier page.
                navigated = NavigateToPage(sourcePageType, parameter, sourcePageType == typeof(HomePage) || sourcePageType == typeof(FirstLaunchCoverPage) || sourcePageType == typeof(RequiredUpdatePage));
            }
            return navigated;
        }

        /// <summary>
        /// All parameters are ignored; the only effect is the message that the web app is disabled.
        /// </summary>
        public static void NavigateToWebAppRoute(string route, bool animated = true, bool redirect = false, int? preserveBackStackDepth = null, string appPageNavigateBackTo = null)
        {
            ShowWebAppDisableMessage();
        }
        /// <summary>
        /// Marks the large object heap for a one-time compaction at the next full blocking
        /// collection, then forces that collection so the compaction happens now.
        /// </summary>
        public static void ForceGC()
        {
            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            System.GC.Collect();
        }
        /// <summary>
        /// Informational dialog with a single OK command, shown through DialogManager.
        /// </summary>
        private static void ShowWebAppDisableMessage()
        {
            var messageDialog = new MessageDialog(ClientStrings.Instance.Get("web_app_disabled_message"), ClientStrings.Instance.Get("web_app_disabled_title"));
            messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button"), OnWebAppDisableMessageOk));
            DialogManager.Show(messageDialog, false);
        }

        /// <summary>
        /// Has no body, so OK only dismisses the dialog.
        /// </summary>
        private static void OnWebAppDisableMessageOk(IUICommand command)
        {
            
        }
        /// <summary>
        /// Goes back one page when the root Frame has history; otherwise it does nothing.
        /// </summary>
        public static void NavigateBack()
        {
            if ((Window.Current.Content as Frame).CanGoBack)
            {
                (Window.Current.Content as Frame).GoBack();
            }
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected async override void OnLaunched(LaunchActivatedEventArgs args)
        {
            // Tracking start and liked-item loading are both awaited before any launch handling
            // begins.
            await Fenvodex.Services.Umeng.StartTrackAsync();
            await Models.User.Current.LoadLikedItems();

            Logger.Debug("App Launched: v{0}", DeviceInfo.AppVersion);
            Logger.Debug("LaunchActivatedEventArgs.Kind: {0}", args.Kind);
            Logger.Debug("LaunchActivatedEventArgs.Arguments: {0}", args.Arguments);
            Logger.Debug("LaunchActivatedEventArgs.PreviousExecutionState: {0}", args.PreviousExecutionState);
            // The saved session is restored only when the app was suspended or terminated. A
            // launch after NotRunning, Running or ClosedByUser starts fresh.
            this._shouldRestoreState = (args.PreviousExecutionState == ApplicationExecutionState.Suspended || args.PreviousExecutionState == ApplicationExecutionState.Terminated);

            string nativeSection = null;
            // The cover and the startup tasks are skipped when the previous instance was still in
            // memory (Running or Suspended), because its window content is reused.
            bool skipCover = (args.PreviousExecutionState == ApplicationExecutionState.Running || args.PreviousExecutionState == ApplicationExecutionState.Suspended);
            bool prefetcherForceRefetch = false;

            var arguments = args.Arguments != null ? args.Arguments.Trim() : null;
            
            // On phone the arguments are a section id kept in CurrentLaunchArguments for later
            // navigation; on other devices they are passed to InitializeRootFrameOrNavigate as the
            // start URL.
            if( DeviceInfo.IsPhone)
                CurrentLaunchArguments = arguments;
            else
                nativeSection = arguments;

            // Track the number of times the app is launched
            var launchCount = LocalSettings.Instance.GetInt(LocalSettingsKey.AppLaunchCount);
            // Incremented on every OnLaunched call, including launches over a suspended instance.
            LocalSettings.Instance.SetInt(LocalSettingsKey.AppLaunchCount, launchCount + 1);

            // Skip state restore on the first launch after an update
            var storedAppVersion = LocalSettings.Instance.GetString(LocalSettingsKey.AppVersion);
            if (!string.Equals(DeviceInfo.AppVersion, storedAppVersion))
            {
                // skipCover is also reset, so the full startup tasks run instead of reusing the
                // in-memory session.
                this._shouldRestoreState = false;
                skipCover = false;
            }
            // Stored after the comparison, so only the first launch of a new version takes the
            // branch above.
            LocalSettings.Instance.SetString(LocalSettingsKey.AppVersion, DeviceInfo.AppVersion);

            // Check for device language change
            if (CheckLocaleChanged())
            {
                // A language change shows LoadingPage and sets prefetcherForceRefetch, which is
                // passed down to LaunchStartupTasks.
                NavigateToPageIfNeeded(typeof(LoadingPage));
                prefetcherForceRefetch = true;
            }
            
            // Do not repeat app initialization when the Window already has content,
            // just ensure that the window is active
            await InitializeRootFrameOrNavigate(nativeSection, skipCover, prefetcherForceRefetch, false);

            // HockeyApp
            try
            {
                // The crash handler is set up only when a key is configured and no debugger is
                // attached.
                if (!string.IsNullOrEmpty(kHockeyAppAPIKey) && !System.Diagnostics.Debugger.IsAttached)
                {
                    // Initialization returns the reports left from earlier runs. Any report counts
                    // as a crash for the rating prompt, and each report is written to the log.
                    var pastCrashReports = await HockeyAppCrashHandler.Initialize(this, kHockeyAppAPIKey, false);
                    if (pastCrashReports.Count > 0)
                    {
                        Device.RatingPrompt.RecordCrash();
                    }
                    foreach (var crash in pastCrashReports)
                    {
                        Logger.Warn("Unhandled exception occurred on last app run:\r\n{0}", crash);
                    }
                }
            }
            catch (Exception)
            {
                // A failure here is logged and swallowed; navigation has already been handled
                // above.
                Logger.Warn("Failed initializing HockeyApp handler");
            }
        }

        /// <summary>
        /// Handles non-launch activations: protocol links that open a section, and file-picker
        /// continuations that return an image to the active page. It then applies the same language
        /// check and InitializeRootFrameOrNavigate step as OnLaunched.
        /// </summary>
        protected override async void OnActivated(IActivatedEventArgs args)
        {
            await Fenvodex.Services.Umeng.StartTrackAsync();
            base.OnActivated(args);
            Logger.Debug("App Activated: v{0}", DeviceInfo.AppVersion);
            Logger.Debug("IActivatedEventArgs.Kind: {0}", args.Kind);
            // Unlike OnLaunched, only a terminated previous state triggers a restore.
            this._shouldRestoreState = args.PreviousExecutionState == ApplicationExecutionState.Terminated;

            string nativeSection = null;
            bool skipCover = (args.PreviousExecutionState == ApplicationExecutionState.Running || args.PreviousExecutionState == ApplicationExecutionState.Suspended);
            bool prefetcherForceRefetch = false;
            if (args.Kind == ActivationKind.Protocol)
            {
                var protocolArgs = args as ProtocolActivatedEventArgs;
                Logger.Debug("Received app protocol activation: {0}", protocolArgs.Uri);
                if (protocolArgs.Uri != null && protocolArgs.Uri.Host != null)
                {
                    // Hosts are matched in lower case. For example, host "showsection" with path
                    // "/abc%20def" yields section "abc def" after the leading slash is trimmed and
                    // the value is URL-decoded.
                    switch (protocolArgs.Uri.Host.ToLower())
                    {
                        case "showsection":
                            var section = protocolArgs.Uri.AbsolutePath.TrimStart('/');
                            section = WebUtility.UrlDecode(section);
                            // With native section pages enabled, the id waits in
                            // CurrentLaunchArguments until InitializeRootFrameOrNavigate or
                            // WebViewPrefetcher_Complete opens it; otherwise it becomes a web app
                            // path.
                            if (LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
                            {
                                App.CurrentLaunchArguments = section;
                            }
                            else
                            {
                                nativeSection = Fenvodex.Services.WebApp.GetAppPathForSectionId(section);
                            }
                            break;
                        // These hosts are recognized but only logged, and activation continues as
                        // if no link had been given.
                        case "addsection":
                        case "showcontentguide":
                        case "showsignin":
                        case "showsignup":
                        case "showlightbox":
                        case "audio":
                            Logger.Warn("Protocol domain {0} not yet implemented", protocolArgs.Uri.Host);
                            break;
                        default:
                            Logger.Warn("Protocol domain {0} not recognized", protocolArgs.Uri.Host);
                            break;
                    }
                }
            }
            else if (args.Kind == ActivationKind.PickFileContinuation)
            {
                // The picked file goes to whichever page is active. The account settings control
                // gets it uploaded as the new avatar and receives the returned URL; a SectionPage
                // takes the file as its cover image.
                var settingsDetailPage = ActivePage as SettingsDetailPage;
                if (settingsDetailPage != null && settingsDetailPage.DetailControl is AccountSettingsControl)
                {
                    var fileOpenPickerContinuationEventArgs = args as FileOpenPickerContinuationEventArgs;
                    var storageFile = fileOpenPickerContinuationEventArgs.Files.FirstOrDefault();
                    var imageUrl = await Services.Flap.UploadAvatarImage(storageFile);
                    ((settingsDetailPage.DetailControl as AccountSettingsControl)).UpdateAvatarImageUrl(imageUrl);
                }

                var sectionPage = ActivePage as SectionPage;
                if (sectionPage != null)
                {
                    var fileOpenPickerContinuationEventArgs = args as FileOpenPickerContinuationEventArgs;
                    var storageFile = fileOpenPickerContinuationEventArgs.Files.FirstOrDefault();
                    sectionPage.UpdateCoverImageUrl(storageFile);
                }
            }

            // Check for device language change
            if (CheckLocaleChanged())
            {
                NavigateToPageIfNeeded(typeof(LoadingPage));
                prefetcherForceRefetch = true;
            }

            await InitializeRootFrameOrNavigate(nativeSection, skipCover, prefetcherForceRefetch, false);
        }

        /// <summary>
        /// Handles a link shared into the app. The share operation is kept in
        /// ActiveShareTargetOperation and reported as retrieved before its link is read. On phone,
        /// startup then runs with shareTarget set, so LaunchStartupTasks runs even though skipCover
        /// is true. When no link is found, nothing further happens here.
        /// </summary>
        protected override async void OnShareTargetActivated(ShareTargetActivatedEventArgs args)
        {
            Logger.Debug("OnShareTargetActivated", args.Kind, args.ShareOperation);
            CustomXamlResourceLoader.Current = ClientStrings.Instance;
            if (args.Kind != ActivationKind.ShareTarget)
            {
                Logger.Warn("Ignoring OnShareTargetActivated since kind {0} not handled.", args.Kind);
                return;
            }

            ActiveShareTargetOperation = args.ShareOperation;
            // Tells the source that the data has been taken. The operation itself stays open until
            // OnFlipSuccess or OnFlipFailure reports its end.
            ActiveShareTargetOperation.ReportDataRetrieved();
            var sourceUri = await GetActiveShareUri();
            if (sourceUri != null)
            {
                Logger.Debug("Share target received link {0}.", sourceUri);
                if (DeviceInfo.IsPhone)
                {
                    // Restore is turned off so that WebViewPrefetcher_Complete navigates for the
                    // share instead of keeping a restored page.
                    _shouldRestoreState = false;
                    await InitializeRootFrameOrNavigate(null, true, false, true);
                }
            }
        }

        /// <summary>
        /// Prefers the WebLink data format when it is present and falls back to the
        /// ContentSourceWebLink property. A failing GetWebLinkAsync is logged and the property
        /// value is used. Returns null when no share is active.
        /// </summary>
        public static async Task<Uri> GetActiveShareUri()
        {
            if (App.ActiveShareTargetOperation != null)
            {
                var sourceUri = App.ActiveShareTargetOperation.Data.Properties.ContentSourceWebLink;
                if (App.ActiveShareTargetOperation.Data.Contains(StandardDataFormats.WebLink))
                {
                    // Richer sources can populate WebLink data format
                    try
                    {
                        var webLink = await App.ActiveShareTargetOperation.Data.GetWebLinkAsync();
                        if (webLink != null)
                        {
                            Logger.Debug("Got GetWebLinkAsync");
                            sourceUri = webLink;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Debug("Failed GetWebLinkAsync: {0}", e);
                    }
                }
                return sourceUri;
            }
            return null;
        }

        /// <summary>
        /// When the window becomes visible, it runs the reactivation checks and, once a config is
        /// loaded, may show the rating prompt. When it is hidden, the log is flushed to disk.
        /// </summary>
        private async void Window_VisibilityChanged(Object sender, Windows.UI.Core.VisibilityChangedEventArgs e)
        {
            
            if(e.Visible)
            {
                Logger.Debug("Window {0} made visible", Window.Current.GetHashCode());
                await HandleAppReactivated();

                // Offered from this path only: Window_Activated fires too when the app comes back
                if (AppConfig.Instance.Json != null)
                {
                    await Device.RatingPrompt.TryToShow();
                }
            }
            else
            {
                await Logger.FlushToDisk();
            }
        }

        /// <summary>
        /// Deactivation flushes the log. Any other activation state runs the same reactivation
        /// handling as becoming visible, but without the rating prompt.
        /// </summary>
        private async void Window_Activated(object sender, Windows.UI.Core.WindowActivatedEventArgs e)
        {
            if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
            {
                await Logger.FlushToDisk();
            }
            else
            {
                Logger.Debug("Window {0} activated", Window.Current.GetHashCode());
                await HandleAppReactivated();
            }
        }

        /// <summary>
        /// Reactivates the current page, then reloads the app config when it is stale or the
        /// network has returned. It also checks for a beta update once a config exists and more
        /// than kBetaUpdatePromptInterval has passed since Updater.LastCheckTime.
        /// </summary>
        private async Task HandleAppReactivated()
        {
            var activePage = ActivePage as BasePage;
            if (activePage != null)
            {
                activePage.RestoreAsActive();
            }

            var loadingPage = ActivePage as BasePage;
            if (loadingPage != null)
            {
                loadingPage.RestoreAsActive();
            }

            // Example: a remote config loaded 3 minutes ago is not yet due (limit 5 minutes), but
            // a non-remote config of the same age is due (limit 1 minute).
            var appConfigRefreshInterval = AppConfig.Instance.Source == StaticJsonFileSource.Remote ? kAppConfigRefreshInterval : kCachedAppConfigRefreshInterval;
            var timeForRefresh = DateTime.UtcNow - AppConfig.Instance.LastLoadTime > appConfigRefreshInterval;
            // True only when the last recorded state was offline and the device is online now.
            var gotNetwork = !lastOfflineNetworkState && DeviceInfo.IsNetworkOnline;

            // Reload app config if it is outdated or the network came back
            if ((timeForRefresh && AppConfig.Instance.Json != null) || gotNetwork)
            {
                // The state is recorded before loading, so a later reactivation does not treat the
                // same reconnection as new.
                lastOfflineNetworkState = DeviceInfo.IsNetworkOnline;
                await AppConfig.Instance.Load();
            }

            // Once the app config is read (RatingPrompt.Init runs after it), offer the beta update
            if (AppConfig.Instance.Json != null && DateTime.UtcNow - Device.Updater.LastCheckTime > kBetaUpdatePromptInterval)
            {
                await Device.Updater.CheckForBetaUpdate();
            }
        }

        /// <summary>
        /// Window events are hooked when the window is created; a registration failure is logged
        /// and window creation goes on.
        /// </summary>
        protected override void OnWindowCreated(WindowCreatedEventArgs args)
        {
            try
            {
                Window.Current.VisibilityChanged += Window_VisibilityChanged;
                Window.Current.Activated += Window_Activated;
            }
            catch (Exception e)
            {
                Logger.Warn("Exception occurred registering windows visibility change event: {0}", e);
            }
        }

        /// <summary>
        /// Shared by every activation path. It hides the status bar and creates the root Frame on
        /// first use, registering it with SuspensionManager and restoring saved state if requested.
        /// It then applies the theme and activates the window. Finally it either runs the startup
        /// tasks or, for a live instance, opens a pending section from CurrentLaunchArguments.
        /// </summary>
        private async Task InitializeRootFrameOrNavigate(string webAppStartUrl, bool skipCover, bool prefetcherForceRefetch, bool shareTarget)
        {
            Logger.Debug("InitializeRootFrameOrNavigate", _shouldRestoreState, webAppStartUrl, skipCover, prefetcherForceRefetch, shareTarget);

            // Make sure status bar is hidden in all contexts.
            await Windows.UI.ViewManagement.StatusBar.GetForCurrentView().HideAsync();

            // Do not repeat app initialization when the Window already has content,
            // just ensure that the window is active
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
            {
                rootFrame = new Frame { };
                // We set a specific key for our frame to avoid conflicts with other
                // WinRT controls state. (e.g. 2nd action view state).
                Fenvodex.Common.SuspensionManager.RegisterFrame(rootFrame, "AppFrame");

                // Restore the saved session state only when appropriate
                if (this._shouldRestoreState)
                {
                    Logger.Debug("Bypassing restore state");
                    try
                    {
                        // A failed restore falls back to a fresh start: restore is turned off and
                        // skipCover is cleared, so the startup tasks run and choose a page.
                        await Fenvodex.Common.SuspensionManager.RestoreAsync();
                    }
                    catch (SuspensionManagerException e)
                    {
                        Logger.Debug("Failed to restore state : {0}", e.Message);
                        _shouldRestoreState = false;
                        skipCover = false;
                    }
                    catch (Exception e)
                    {
                        Logger.Debug("Failed to restore state : {0}", e.Message);
                        _shouldRestoreState = false;
                        skipCover = false;
                    }
                }

                // Place the frame in the current Window
                Window.Current.Content = rootFrame;
            }

            // The theme is read on every activation, so a changed dark mode setting takes effect
            // the next time the app is activated.
            var darkMode = LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode);
            rootFrame.RequestedTheme = darkMode ? ElementTheme.Dark : ElementTheme.Light;
            if (rootFrame.RequestedTheme == ElementTheme.Dark)
            {
                rootFrame.Background = new SolidColorBrush(Color.FromArgb(255, 59, 59, 59));
            }
            else
            {
                rootFrame.Background = new SolidColorBrush(Color.FromArgb(255, 247, 247, 247)); 
            }

            // The window is activated before the startup tasks, so LoadingPage can show while they
            // run.
            Window.Current.Activate();

            // Full startup runs for a fresh start or for any share; a live instance skips it and
            // only handles a pending section id.
            if( (skipCover == false) || (shareTarget == true) )
                await LaunchStartupTasks(webAppStartUrl, skipCover, prefetcherForceRefetch, shareTarget);
            else
            {
                // Applies only when native section pages are enabled. A logged-in user goes
                // straight to the section and the argument is consumed. A signed-out user sees a
                // sign-in required message, and the argument stays set.
                if (!string.IsNullOrEmpty(CurrentLaunchArguments) && LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
                {
                    if (Fenvodex.Models.User.Current.IsLoggedIn)
                    {
                        NavigateToSectionPageIfNeeded(CurrentLaunchArguments, false);
                        CurrentLaunchArguments = null;
                    }
                    else
                    {
                        var loginRequiredMessage = new MessageDialog(ClientStrings.Instance.Get("FIRST_LAUNCH_REQUIRED_MESSAGE"), ClientStrings.Instance.Get("FIRST_LAUNCH_REQUIRED_TITLE"));
                        loginRequiredMessage.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                        DialogManager.Show(loginRequiredMessage, false);
                    }
                }
            }
        }

        /// <summary>
        /// A restoring start runs the startup work directly over the restored page. Otherwise
        /// LoadingPage is shown first, and the work runs now if the window is visible, or at the
        /// first later visibility change.
        /// </summary>
        public async Task LaunchStartupTasks(string webAppStartUrl = null, bool skipCover = false, bool prefetcherForceRefetch = false, bool shareTarget = false)
        {
            Logger.Debug("LaunchStartupTasks", webAppStartUrl, skipCover, prefetcherForceRefetch, shareTarget);
            if (_shouldRestoreState)
            {
                await LaunchStartupTasksInternal();
            }
            else
            {
                NavigateToPageIfNeeded(typeof(LoadingPage));
                if (Window.Current.Visible)
                {
                    await LaunchStartupTasksInternal();
                }
                else
                {
                    // Wait for first Window visibility change event.
                    Window.Current.VisibilityChanged += Current_VisibilityChanged;
                }
            }
        }

        /// <summary>
        /// Unsubscribes before running, so each wait triggers the startup work once, whatever the
        /// new visibility value is.
        /// </summary>
        private async void Current_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            Window.Current.VisibilityChanged -= Current_VisibilityChanged;
            await LaunchStartupTasksInternal();
        }

        /// <summary>
        /// Initializes device info, sets the user agent, subscribes to the config events and awaits
        /// the config, usage, strings and other stores in parallel. This method does no page
        /// navigation; the next page is chosen by AppConfig_Done or AppConfig_Failed.
        /// </summary>
        private async Task LaunchStartupTasksInternal()
        {
            Logger.Debug("LaunchStartupTasksInternal");

            try
            {
                // A failure is logged and startup continues with whatever DeviceInfo holds.
                await DeviceInfo.Init();
            }
            catch (Exception e)
            {
                Logger.Warn("Exception initializing DeviceInfo: {0}", e);
            }
            
            // Set app user agent before making first client request
            HttpUtils.SetDefaultUserAgent(string.Format("{0}/{1}", Package.Current.Id.Name, Utils.ConvertUtils.PackageVersionToVersion(Package.Current.Id.Version)));

            // Tasks that should block app startup
            var tasks = new List<System.Threading.Tasks.Task>();

            // Baseline for the reconnection check in HandleAppReactivated.
            lastOfflineNetworkState = DeviceInfo.IsNetworkOnline;
            // Removing before adding keeps exactly one subscription each even when startup runs
            // again, for example after Retry on the offline dialog. Each handler also unsubscribes
            // itself when it fires.
            AppConfig.Instance.Done -= AppConfig_Done;
            AppConfig.Instance.Done += AppConfig_Done;
            AppConfig.Instance.Failed -= AppConfig_Failed;
            AppConfig.Instance.Failed += AppConfig_Failed;
            tasks.Add(AppConfig.Instance.Load());
            tasks.Add(Usage.Instance.Restore());
            tasks.Add(DynamicStrings.Instance.Load());
            tasks.Add(ContentGuide.Instance.Load());
            tasks.Add(TopicDefaultFallbackImages.Instance.Load());
            tasks.Add(DefaultMagazines.Instance.Load());
            tasks.Add(SocialServices.Instance.Load());
            // The user record is loaded as a blocking task only for a signed-in user.
            if (User.Current.IsLoggedIn)
            {
                Logger.Debug("Load User Info at Start for Login User");
                tasks.Add(User.Current.Load(true));
            }

            // Not added to tasks, so startup does not wait for this work, and its failures are not
            // caught by the WhenAll below.
            RunOnBackgroundThread(async () =>
            {
                await Fenvodex.Web.FlipmagPrefetcher.TryToGetFlipmagHtml(true, false);
            });

            RunOnBackgroundThread(async () =>
            {
                await Fenvodex.Web.FlipmagPrefetcher.TryToGetFlipmagHtml(true, true);
            });
            
            RunOnBackgroundThread(async () =>
            {
                await Fenvodex.Services.Flea.TryFetchAccessToken();
            });
            

            try
            {
                // WhenAll waits for every task. If any fails, the exception is logged and startup
                // carries on; the config events decide what comes next.
                await System.Threading.Tasks.Task.WhenAll(tasks);
            }
            catch (Exception e)
            {
                Logger.Warn("Exception with blocking startup tasks: {0}", e);
            }
        }

        /// <summary>
        /// Reloads with the defaults: no start URL, cover not skipped and no forced refetch.
        /// </summary>
        public async Task ReloadWebApp()
        {
            await ReloadWebApp(null, false, false);
        }

        /// <summary>
        /// Shows LoadingPage before rerunning startup. This covers the restore case, where
        /// LaunchStartupTasks does not show it itself.
        /// </summary>
        public async Task ReloadWebApp(string webAppStartUrl, bool skipCover, bool prefetcherForceRefetch)
        {
            Logger.Debug("ReloadWebApp", webAppStartUrl, skipCover, prefetcherForceRefetch);
            NavigateToPageIfNeeded(typeof(LoadingPage));
            await LaunchStartupTasks(webAppStartUrl, skipCover, prefetcherForceRefetch, false);
        }

        /// <summary>
        /// Chooses the first real page after startup. Signed-out users see the cover page, with a
        /// hint dialog when a share or section argument is waiting, plus a login hook that
        /// continues in OnUserLogin. Signed-in users go to FlipPage for a share, or the share is
        /// reported as failed when it has no link. Otherwise they go to HomePage and then any
        /// pending section, unless a restored page is kept.
        /// </summary>
        private async void WebViewPrefetcher_Complete()
        {
            Logger.Debug("WebViewPrefetcher_Complete");

            if (!User.Current.IsLoggedIn)
            {
                if (ActiveShareTargetOperation != null)
                {
                    var messageDialog = new MessageDialog(ClientStrings.Instance.Get("first_flip_lightbox_3_description"), ClientStrings.Instance.Get("first_flip_lightbox_3_title"));
                    messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                    DialogManager.Show(messageDialog, false);
                }
                else if (!string.IsNullOrEmpty(CurrentLaunchArguments))
                {
                    var loginRequiredMessage = new MessageDialog(ClientStrings.Instance.Get("FIRST_LAUNCH_REQUIRED_MESSAGE"), ClientStrings.Instance.Get("FIRST_LAUNCH_REQUIRED_TITLE"));
                    loginRequiredMessage.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                    DialogManager.Show(loginRequiredMessage, false);
                }

                // The handler removes itself when it fires, so it runs once for each subscription.
                User.Current.UserLoginSuccess += new EventHandler<UserSuccessEventArgs>(Current_UserLogin);
                NavigateToPageIfNeeded(typeof(FirstLaunchCoverPage));
            }
            else
            {
                // Check for share target, otherwise show HomePage unless restoring a previous page
                if (ActiveShareTargetOperation != null)
                {
                    var sourceUri = await GetActiveShareUri();
                    if (sourceUri != null)
                    {
                        NavigateToPageIfNeeded(typeof(FlipPage), sourceUri.AbsoluteUri);
                    }
                    else
                    {
                        OnFlipFailure(ClientStrings.Instance.Get("FLIP_ERROR_GENERIC"));
                    }
                }
                else
                {
                    // With restored state, the restored page stays and any CurrentLaunchArguments
                    // remain set.
                    if (!this._shouldRestoreState)
                    {
                        NavigateToPageIfNeeded(typeof(HomePage));
                        if (!string.IsNullOrEmpty(CurrentLaunchArguments))
                        {
                            // The section opens after HomePage, so Back from it returns home; the
                            // argument is cleared so it opens only once.
                            NavigateToSectionPageIfNeeded(CurrentLaunchArguments);
                            CurrentLaunchArguments = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires once per subscription; LaunchStartupTasksInternal subscribes again on its next
        /// run.
        /// </summary>
        private void AppConfig_Failed(object sender, EventArgs e)
        {
            AppConfig.Instance.Failed -= AppConfig_Failed;
            ShowOfflineDialog();
        }

        /// <summary>
        /// Runs after the config has loaded, in this order: offline check, rating prompt setup,
        /// required and optional version checks, regional check, topic reset, and then the page
        /// choice in WebViewPrefetcher_Complete. A required update or an unparseable package
        /// version stops before any page is chosen.
        /// </summary>
        private async void AppConfig_Done(object sender, StaticJsonFileEventArgs<JToken> e)
        {
            AppConfig.Instance.Done -= AppConfig_Done;

            // The config can finish loading while offline. In that case the offline dialog is
            // offered and no page is chosen.
            if (!DeviceInfo.IsNetworkOnline)
            {
                ShowOfflineDialog();
                return;
            }

            Device.RatingPrompt.Init();

            var packageVersion = new Version();
            try
            {
                packageVersion = Utils.ConvertUtils.PackageVersionToVersion(Package.Current.Id.Version);
            }
            catch (Exception exception)
            {
                Logger.Warn("Exception parsing package version: {0}", exception);
                return;
            }

            try
            {
                // Example: package 2.3.0 with AppMinimumVersion 2.4.0 shows RequiredUpdatePage and
                // returns. A missing or unparseable value is logged and this check is skipped.
                var minimumAppVersion = Version.Parse((string)AppConfig.Instance.Get("AppMinimumVersion"));
                if (packageVersion < minimumAppVersion)
                {
                    // Show app required update message
                    ShowUpdateDialog(true);
                    return;
                }
            }
            catch (Exception exception)
            {
                Logger.Warn("Exception parsing AppMinimumVersion: {0}", exception);
            }
            
            try
            {
                // A newer AppLatestVersion only offers the optional update dialog, and startup
                // continues.
                var latestAppVersion = Version.Parse((string)AppConfig.Instance.Get("AppLatestVersion"));
                if (packageVersion < latestAppVersion)
                {
                    // Show app update dialog
                    ShowUpdateDialog(false);
                }
            }
            catch (Exception exception)
            {
                Logger.Warn("Exception parsing AppLatestVersion: {0}", exception);
            }

            // Defaults to false when the key is absent.
            bool checkChinaVariant = (bool)AppConfig.Instance.Get("CheckChinaVariant", false);
            if (checkChinaVariant)
            {
                await CheckChinaVariant();
            }

            // Not awaited, because ResetTopicSetting is async void, so section loading may still
            // be running when the page is chosen.
            App.ResetTopicSetting();

            WebViewPrefetcher_Complete();
        }

        /// <summary>
        /// A deferral delays suspension until session state, the tracking end and liked items are
        /// saved. The log flush runs after the deferral is completed.
        /// </summary>
        private async void OnSuspending(object sender, SuspendingEventArgs e)
        {
            var deferral = e.SuspendingOperation.GetDeferral();
            await Fenvodex.Common.SuspensionManager.SaveAsync();
            await Fenvodex.Services.Umeng.EndTrackAsync();
            await Models.User.Current.SaveLikedItems();
            deferral.Complete();
            await Logger.FlushToDisk();
        }

        /// <summary>
        /// Restarts tracking, then restores session state again only when the active page reports
        /// it is still loading. Restore failures are logged.
        /// </summary>
        private async void OnResuming(object sender, object e)
        {
            await Fenvodex.Services.Umeng.StartTrackAsync();
            try
            {
                var basePage = ActivePage as BasePage;
                if (basePage != null && basePage.IsLoading())
                {
                    await Fenvodex.Common.SuspensionManager.RestoreAsync();
                }
            }
            catch (SuspensionManagerException exception)
            {
                Logger.Debug("Failed to restore state : {0}", exception.Message);
            }
            catch (Exception exception)
            {
                Logger.Debug("Failed to restore state : {0}", exception.Message);
            }
        }

        /// <summary>
        /// Runs only for region CN, short language zh and a base UTC offset of 8 hours. It pings,
        /// in parallel, every host from ChinaVariantCheckList, or the two default hosts when that
        /// list gives none. If any ping fails, it shows a message whose OK exits the app.
        /// </summary>
        private async Task CheckChinaVariant()
        {
            if ((string.Equals(Device.DeviceInfo.Region, "CN") && string.Equals(Device.DeviceInfo.LanguageInShort, "zh")) && TimeZoneInfo.Local.BaseUtcOffset.Hours == 8)
            {
                var stopwatcher = Stopwatcher.New("Check china variant");

                // Check China variant checks
                var checks = new List<Task<bool>>();
                // Each entry of the config list is converted to a string and pinged.
                var checklist = (JToken)AppConfig.Instance.Get("ChinaVariantCheckList", "");
                foreach (var item in checklist)
                {
                    checks.Add(HttpUtils.Ping(item.ToString()));
                }

                // Use default config if checklist not in use
                if (checks.Count == 0)
                {
                    checks.Add(HttpUtils.Ping(kFenvodexHostForChinaVariantCheck));
                    checks.Add(HttpUtils.Ping(kFacebookHostForChinaVariantCheck));
                }

                await System.Threading.Tasks.Task.WhenAll<bool>(checks);
                stopwatcher.Stop("Done checking china variant");

                // If any failed to reach required host, exit app
                foreach (var check in checks)
                {
                    // Stops at the first failed ping, so only one exit dialog is shown.
                    if (!check.Result)
                    {
                        Logger.Debug("Exit app for china variant");
                        var messageDialog = new MessageDialog(ClientStrings.Instance.Get("not_optimized_for_china"));
                        messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button"), command => App.Current.Exit()));
                        DialogManager.Show(messageDialog, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns without showing anything when the last show, or the last OK press, was within
        /// kOfflineDialogShowInterval. Retry resets that time to MinValue, so a retry that fails
        /// again can show the dialog at once.
        /// </summary>
        private void ShowOfflineDialog()
        {
            if (DateTime.UtcNow - lastOfflineDialogShowTime < kOfflineDialogShowInterval)
            {
                return;
            }

            // Records the current network state so that HandleAppReactivated can tell when
            // connectivity returns.
            lastOfflineNetworkState = DeviceInfo.IsNetworkOnline;
            lastOfflineDialogShowTime = DateTime.UtcNow;

            // The flag is fixed to false here, so the offline strings below are used.
            var underConstructionState = false;
            string messageString, messageTitle;
            if (underConstructionState)
            {
                messageString = ClientStrings.Instance.Get("under_construction_msg");
                messageTitle = ClientStrings.Instance.Get("under_construction_title");
            }
            else
            {
                messageString = ClientStrings.Instance.Get("offline_login_err_msg");
                messageTitle = ClientStrings.Instance.Get("network_not_available");
            }

            var messageDialog = new MessageDialog(messageString, messageTitle);
            messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("retry_button"), ConfigFailedHandlerRetry));
            messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button"), ConfigFailedHandlerOk));
            // Retry is the default command.
            messageDialog.DefaultCommandIndex = 0;
            DialogManager.Show(messageDialog, false);
        }

        /// <summary>
        /// A required update navigates to RequiredUpdatePage and, on success, locks navigation
        /// through requireUpdatePromptShown. An optional update shows a dialog whose buttons record
        /// the choice, and the OK button also opens the store.
        /// </summary>
        private void ShowUpdateDialog(bool required)
        {
            if (required)
            {
                // If this navigation fails, nothing is shown and navigation stays unlocked.
                var succeeded = NavigateToPageIfNeeded(typeof(RequiredUpdatePage));
                if (succeeded)
                {
                    requireUpdatePromptShown = true;
                    return;
                }
            }
            else
            {
                var messageDialog = new MessageDialog("");
                messageDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), command => UpdateHandlerStore(command, required)));
                messageDialog.Title = DynamicStrings.Instance.Get("AppUpdateAlertTitle");
                messageDialog.Content = DynamicStrings.Instance.Get("AppUpdateAlertMessage");
                messageDialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton"), command => UpdateHandlerIgnore(command, required)));
                // Cancel maps to the "no thanks" command at index 1, and the default maps to OK at
                // index 0.
                messageDialog.CancelCommandIndex = 1;
                messageDialog.DefaultCommandIndex = 0;
                DialogManager.Show(messageDialog, required);
            }
        }

        /// <summary>
        /// OK on the offline dialog stamps the throttle time and exits the app.
        /// </summary>
        private void ConfigFailedHandlerOk(IUICommand command)
        {
            lastOfflineDialogShowTime = DateTime.UtcNow;
            App.Current.Exit();
        }

        /// <summary>
        /// Retry clears the throttle and reruns the full startup, including LoadingPage and the
        /// config load.
        /// </summary>
        private async void ConfigFailedHandlerRetry(IUICommand command)
        {
            lastOfflineDialogShowTime = DateTime.MinValue;
            await LaunchStartupTasks(null, false, false, false);
        }

        private async void UpdateHandlerIgnore(IUICommand command, bool required)
        {
            await Usage.Instance.EmitAppUpdate(required, false);
        }

        /// <summary>
        /// Records the choice, then opens AppDownloadURL from the config or, when that is empty,
        /// the Store page for this package family.
        /// </summary>
        private async void UpdateHandlerStore(IUICommand command, bool required)
        {
            await Usage.Instance.EmitAppUpdate(required, true);

            string downloadUrl = AppConfig.Instance.Get("AppDownloadURL");
            Uri uri;
            if (string.IsNullOrEmpty(downloadUrl))
            {
                // Launch Store by default
                uri = new Uri(string.Format("ms-windows-store:PDP?PFN={0}", Package.Current.Id.FamilyName));
            }
            else
            {
                uri = new Uri(downloadUrl, UriKind.Absolute);
            }

            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        /// <summary>
        /// Returns true only when the device language differs from the one seen on the previous
        /// call. The first call records the language and returns false; for example, en, then en,
        /// then fr gives false, false, true.
        /// </summary>
        private bool CheckLocaleChanged()
        {
            if (string.IsNullOrEmpty(lastDetectedLanguage))
            {
                lastDetectedLanguage = Device.DeviceInfo.Language;
            }
            bool result = !string.Equals(lastDetectedLanguage, Device.DeviceInfo.Language);
            lastDetectedLanguage = Device.DeviceInfo.Language;
            return result;
        }

        /// <summary>
        /// One-shot login handler: it removes itself, then finishes navigation through OnUserLogin.
        /// Removing a new delegate instance works because delegates for the same static method
        /// compare equal.
        /// </summary>
        public static async void Current_UserLogin(object sender, UserSuccessEventArgs e)
        {
            Models.User.Current.UserLoginSuccess -= new EventHandler<Models.UserSuccessEventArgs>(Current_UserLogin);
            await OnUserLogin(e.IsSignUp);
        }

        /// <summary>
        /// Reloads the user, then goes to FlipPage for a pending share. Without a share, it goes to
        /// HomePage, collapsing the TOC flyout, followed by any pending section. It then updates
        /// the live tile and, for a new sign-up, records a first launch action.
        /// </summary>
        public static async Task OnUserLogin(bool isSignup)
        {
            await Models.User.Current.Load(false);
            var linkUri = await GetActiveShareUri();
            if (linkUri != null)
            {
                NavigateToPageIfNeeded(typeof(FlipPage), linkUri.AbsoluteUri);
            }
            else
            {
                if (PhoneTOCFlyout.Instance.IsExpanded)
                {
                    PhoneTOCFlyout.Instance.Collapse(0);
                }

                NavigateToPageIfNeeded(typeof(HomePage));
                if (!string.IsNullOrEmpty(CurrentLaunchArguments))
                {
                    NavigateToSectionPageIfNeeded(CurrentLaunchArguments);
                    CurrentLaunchArguments = null;
                }
            }

            // Update live tile if user has setup personaliry
            PinToStartHelper.SetAppLiveTile();

            if (isSignup)
            {
                await Fenvodex.Services.Usage.Instance.EmitFirstLaunchAction("activated", null, true);
            }
        }

        /// <summary>
        /// Logs the user out, calls ResetTuuid, rearms the login hook and shows the cover page. The
        /// cover views are reset only when that navigation actually happened.
        /// </summary>
        public static async Task LogoutUser()
        {
            Logger.Debug("App.LogoutUser");
            
            // Log out the user.
            await Models.User.Current.Logout();

            DeviceInfo.ResetTuuid();
            Models.User.Current.UserLoginSuccess += new EventHandler<Models.UserSuccessEventArgs>(App.Current_UserLogin);
            if (NavigateToPageIfNeeded(typeof(FirstLaunchCoverPage)))
            {
                CoverStoriesCoverView.Reset();
            }

            // Revert to default, means pushing placeholders out
            PinToStartHelper.ClearLiveTile();
        }

        /// <summary>
        /// The screenshot is taken before navigating, so it shows the page the user was on rather
        /// than the report page.
        /// </summary>
        public static async Task CaptureScreenshotAndReportBug(bool isInternal)
        {
            // Capture screenshot
            await CaptureScreenshot();

            NavigateToPageIfNeeded(typeof(BugReportPage), isInternal);
        }

        /// <summary>
        /// First asks the active BasePage for its own screenshot. If that yields nothing, it
        /// renders the page's visual tree to a PNG at the display's logical DPI. LastPageScreenshot
        /// is replaced only when one of these steps produced a stream.
        /// </summary>
        private static async Task CaptureScreenshot()
        {
            InMemoryRandomAccessStream screenshotStream = null;
            if (ActivePage is BasePage)
            {
                screenshotStream = await ((BasePage)App.ActivePage).CaptureScreenshot();
            }

            if (screenshotStream == null)
            {
                try
                {
                    var renderTarget = new RenderTargetBitmap();
                    await renderTarget.RenderAsync(App.ActivePage);

                    var pixels = await renderTarget.GetPixelsAsync();
                    var renderedStream = new InMemoryRandomAccessStream();

                    var dpi = DisplayInformation.GetForCurrentView().LogicalDpi;
                    var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, renderedStream);
                    // RenderTargetBitmap pixels are BGRA8, and alpha is ignored in the PNG; the
                    // same logical DPI is used for both axes.
                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, (uint)renderTarget.PixelWidth, (uint)renderTarget.PixelHeight, dpi, dpi, pixels.ToArray());
                    await encoder.FlushAsync();
                    screenshotStream = renderedStream;
                }
                catch (Exception e)
                {
                    Logger.Warn("Failure rendering view tree to bitmap: {0}", e);
                }
            }

            if (screenshotStream != null)
            {
                LastPageScreenshot = screenshotStream;
            }
        }

        /// <summary>
        /// Reports an active share as completed and clears it, so later navigation no longer goes
        /// to FlipPage for it.
        /// </summary>
        public static void OnFlipSuccess()
        {
            if (App.ActiveShareTargetOperation != null)
            {
                App.ActiveShareTargetOperation.ReportCompleted();
                App.ActiveShareTargetOperation = null;
            }
        }

        /// <summary>
        /// Reports an active share as failed with the given message and clears it; does nothing
        /// when no share is active.
        /// </summary>
        public static void OnFlipFailure(string message)
        {
            if (App.ActiveShareTargetOperation != null)
            {
                App.ActiveShareTargetOperation.ReportError(message);
                App.ActiveShareTargetOperation = null;
            }
        }

        /// <summary>
        /// Disables topics and loads the first launch sections
        /// </summary>
        public static async void ResetTopicSetting()
        {
            // Stores false for the topic setting, so the topic load branch is skipped and only the
            // first launch sections are loaded.
            var topicEnabled = false;
            LocalSettings.Instance.SetBool(LocalSettingsKey.EnableTopic, topicEnabled);
            if (topicEnabled)
            {
                await FirstLaunchTopicInfo.Instance.Load();
            }
            await FirstLaunchSections.Instance.Load();
        }
    }
}
