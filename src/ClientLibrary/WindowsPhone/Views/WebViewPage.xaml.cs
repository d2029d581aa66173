/*
 * Hosts a WebView as a full page and decides, at each navigation start, whether the target is the
 * local web app (same host as the web app's URI and a path under it) or other web content. That
 * flag, IsWebApp, selects the active JavaScript bridge, the error texts, the back bar and the
 * phone flyouts. It also decides whether navigation away is cancelled and how back requests are
 * routed. The WebView stays transparent behind a loading panel until DOMContentLoaded or a
 * successful NavigationCompleted starts a short delay, after which HandleWebViewLoaded reveals it
 * once; a failed navigation hides it again and may show the error panel. Navigate adds Basic
 * credentials for the configured local web server or serves prefetched content through a local
 * stream resolver, while share, edge gesture and back handling call into the web app bridge.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.Web;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Windows.Web.Http.Headers;
using Fenvodex.Device;
using Fenvodex.Extensions;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Web;
using Fenvodex.Common;
using Newtonsoft.Json.Linq;
using Fenvodex.Views;

namespace Fenvodex.Views {
    /// <summary>
    /// Base Page for hosting full page web content, generally articles/content but doesn't have to be
    /// </summary>
    public partial class WebViewPage : BasePage {

        // Constant variables related to when to display the WebView after contentloading and DOMcontentloaded events fire respectively.
        // See HandleWebViewLoaded. By setting them to constant values a known order of events can be achieved and tests
        // gain determinism.
        private const Int32 kWebViewShowDelayContentLoading = int.MaxValue; //was 800 but changed because BodyLoad event scripts can load late and not fire DOMConent
        private const Int32 kWebAppShowDelayContentLoading = int.MaxValue;  //was 1200 but changed because BodyLoad event scripts can load late and not fire DOMConent
        /// <summary>
        /// Delays are in milliseconds. The load handlers treat a delay of Int32.MaxValue as
        /// disabled, so with these values ContentLoading never reveals the view. Only
        /// DOMContentLoaded and a successful NavigationCompleted do, and the web app waits longer
        /// (800 and 700 ms) than other content (500 ms each).
        /// </summary>
        private const Int32 kWebViewShowDelayDomLoaded = 500;
        private const Int32 kWebAppShowDelayDomLoaded = 800;
        private const Int32 kWebViewShowDelayNavComplete = 500;
        private const Int32 kWebAppShowDelayNavComplete = 700;

        /// <summary>
        /// Re-raised from the WebView handlers after this page has updated its own state, so
        /// subscribers already see the new IsWebApp and bridge. NavigationStarting is not raised
        /// for a navigation this page cancels.
        /// </summary>
        public event EventHandler<WebViewNavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<WebViewNavigationCompletedEventArgs> NavigationCompleted;
        /// <summary>
        /// Content identifier given to WebView.BuildLocalStreamUri when prefetched content is shown
        /// through NavigateToPrefetchedUri.
        /// </summary>
        private static string LocalStreamContentIdentifier { get { return "LocalStream"; } }
        /// <summary>
        /// Assigned as the resolver's RootRemoteUri in NavigateToPrefetchedUri; it is the web app
        /// index URI, read again on each use.
        /// </summary>
        private static Uri LocalStreamFallbackRemoteUri { get { return WebApp.GetAppIndexUri(); } }

        /// <summary>
        /// These options are read at runtime, not at construction. UpdateWebAppPageUI reads
        /// IncludeBackBar on each navigation start, the back logic reads AllowBackNavigation, the
        /// load handlers read IncludeNavigationProgressBar, and a failed non web app navigation
        /// reads IncludeErrorPanel. Set them before navigating for them to affect the first page.
        /// </summary>
        public bool IncludeBackBar = false;
        public bool AllowBackNavigation = false;
        public bool IncludeNavigationProgressBar = false;
        public bool IncludeErrorPanel = false;
        /// <summary>
        /// Subclasses return true when they host a native app bar. While it is false, the page
        /// listens to edge gestures between OnNavigatedToInternal and OnNavigatedFromInternal and
        /// forwards them to the web app bridge.
        /// </summary>
        protected virtual bool IncludeNativeAppBar { get { return false; } }
        /// <summary>
        /// Set only in WebView_NavigationStarting, so it describes the latest navigation that was
        /// not cancelled; it is false until the first navigation starts.
        /// </summary>
        public bool IsWebApp { get; private set; }
        public Grid RootElement { get { return this.RootGrid; } }
        public Canvas AbsoluteCanvas { get { return this._absoluteCanvas; } }

        /// <summary>
        /// Every URI whose navigation this page let start, in order and including repeats.
        /// OpenInIEButton_Clicked reads it newest first and ClearNavigatedToCookies reads all of
        /// it.
        /// </summary>
        private List<Uri> NavigatedToUris = new List<Uri>();
        /// <summary>
        /// Controls that WebViewPage_SizeChanged keeps at the page size; each one removes itself
        /// when it unloads.
        /// </summary>
        private List<FrameworkElement> _layoutUnawareControls = new List<FrameworkElement>();
        /// <summary>
        /// Both bridges are created lazily by PrepareJavaScriptBridge and then kept, so switching
        /// between web app and other content stops one bridge and starts the other instead of
        /// recreating them.
        /// </summary>
        private JavaScriptBridge _javaScriptBridge;
        private WebAppJavaScriptBridge _webAppJavaScriptBridge;
        /// <summary>
        /// True once HandleWebViewLoaded has revealed the WebView for the current navigation;
        /// Navigate and a failed navigation reset it. It decides which of the two background colors
        /// is applied at once when set.
        /// </summary>
        private bool _webViewLoaded;
        /// <summary>
        /// Times one navigation from NavigationStarting to NavigationCompleted; a new start stops
        /// the previous stopwatch first.
        /// </summary>
        private Stopwatcher _webViewLoadStopwatch;
        private Color _backgroundColorLoaded;
        private Color _backgroundColorLoading;

        /// <summary>
        /// Result of the latest CaptureScreenshot call, or null if that call failed.
        /// </summary>
        public IRandomAccessStream LastCapturedScreenshot { get; private set; }

        /// <summary>
        /// Wires the page lifecycle, state load and save, and the four WebView navigation events;
        /// those events drive IsWebApp, the bridges and the moment the view is revealed.
        /// </summary>
        public WebViewPage() {
            this.InitializeComponent();
            this.Loaded += WebViewPage_Loaded;
            this.Unloaded += WebViewPage_Unloaded;
            this.SizeChanged += WebViewPage_SizeChanged;
            this.NavigationHelper.LoadState += (sender, e) => this.LoadState(e.NavigationParameter, e.PageState);
            this.NavigationHelper.SaveState += (sender, e) => this.SaveState(e.PageState);
            this.WebView.NavigationStarting += WebView_NavigationStarting;
            this.WebView.ContentLoading += WebView_ContentLoading;
            this.WebView.DOMContentLoaded += WebView_DOMContentLoaded;
            this.WebView.NavigationCompleted += WebView_NavigationCompleted;
        }

        /// <summary>
        /// Returns the bridge for the current mode. It is null for a mode until
        /// PrepareJavaScriptBridge has created that mode's bridge, which is why callers check for
        /// null.
        /// </summary>
        public JavaScriptBridge JavaScriptBridge {
            get { return IsWebApp ? (JavaScriptBridge)this._webAppJavaScriptBridge : this._javaScriptBridge; }
        }

        /// <summary>
        /// Creates the bridge for the current IsWebApp value on first use and returns that same
        /// instance afterwards; only the web app bridge is also given this page.
        /// </summary>
        public JavaScriptBridge PrepareJavaScriptBridge() {
            if (IsWebApp) {
                if (this._webAppJavaScriptBridge == null) {
                    this._webAppJavaScriptBridge = new WebAppJavaScriptBridge(this.WebView, this);
                }
                return this._webAppJavaScriptBridge;
            } else {
                if (this._javaScriptBridge == null) {
                    this._javaScriptBridge = new JavaScriptBridge(this.WebView);
                }
                return this._javaScriptBridge;
            }
        }

        /// <summary>
        /// The value is always stored, but it reaches the page, the root grid and the WebView only
        /// while the view is revealed. HandleWebViewLoaded assigns the property to itself, so a
        /// value set during loading takes effect at reveal.
        /// </summary>
        public Color BackgroundColorLoaded {
            get { return this._backgroundColorLoaded; }
            set {
                this._backgroundColorLoaded = value;
                if (this._webViewLoaded) {
                    var brush = new SolidColorBrush(value);
                    this.Background = brush;
                    this.RootGrid.Background = brush;
                    WebView.DefaultBackgroundColor = value;
                }
            }
        }

        /// <summary>
        /// The mirror of BackgroundColorLoaded: it applies only while the view is hidden. A failed
        /// navigation assigns it to itself to repaint the page behind the error state.
        /// </summary>
        public Color BackgroundColorLoading {
            get { return this._backgroundColorLoading; }
            set {
                this._backgroundColorLoading = value;
                if (!this._webViewLoaded) {
                    var brush = new SolidColorBrush(value);
                    this.Background = brush;
                    RootGrid.Background = brush;
                    WebView.DefaultBackgroundColor = value;

                    // Picks a contrasting ring color. When the loading background equals the
                    // ApplicationDarkColor resource the ring uses ApplicationLightColor, and any
                    // other background gets the dark color.
                    if (value == (Color)Application.Current.Resources["ApplicationDarkColor"]) {
                        this.LoadingProgressRing.Foreground = new SolidColorBrush((Color)Application.Current.Resources["ApplicationLightColor"]);
                    }
                    else {
                        this.LoadingProgressRing.Foreground = new SolidColorBrush((Color)Application.Current.Resources["ApplicationDarkColor"]);
                    }
                }
            }
        }

        // WebViewPage inherits from LayoutAwarePage, which registers event listeners for
        // Loaded/Unloaded. For WebViewPage subclasses, make sure that any event listeners
        // they register for Loaded/Unloaded on WebViewPage happen after (override) the
        // ones here, or when WebViewPage.Unloaded triggers the proper block size will be
        // 0, causing the webview height to be zero.
        private void WebViewPage_Loaded(object sender, RoutedEventArgs e) {
            // Memory watching is limited to low-memory devices, and WebViewPage_Unloaded removes
            // the handler again so a page that is off screen doesn't react.
            if (DeviceInfo.IsLowMemory) {
                MemoryManager.AppMemoryUsageIncreased += MemoryManager_AppMemoryUsageIncreased;
            }

            // On phones the WebView shrinks to the area above the on-screen keyboard; both
            // handlers are detached when the page unloads.
            if (DeviceInfo.IsPhone) {
                var keyboardShowView = InputPane.GetForCurrentView();
                keyboardShowView.Showing += onKeyboardShow;
                var keyboardHideView = InputPane.GetForCurrentView();
                keyboardHideView.Hiding += onKeyboardHide;
            }
        }

        private void WebViewPage_Unloaded(object sender, RoutedEventArgs e) {
            if (DeviceInfo.IsLowMemory) {
                MemoryManager.AppMemoryUsageIncreased -= MemoryManager_AppMemoryUsageIncreased;
            }

            if (DeviceInfo.IsPhone) {
                InputPane.GetForCurrentView().Showing -= onKeyboardShow;
                InputPane.GetForCurrentView().Hiding -= onKeyboardHide;
                // Called directly to restore the default height and alignment if the page unloads
                // while the keyboard is showing. The handler ignores its arguments, so passing
                // nulls is fine.
                onKeyboardHide(null, null);
            }
        }

        /// <summary>
        /// At the High usage level only non web app content is dropped: the WebView goes to a blank
        /// page to free its memory and the out-of-memory panel covers it. Web app content keeps
        /// running.
        /// </summary>
        private void MemoryManager_AppMemoryUsageIncreased(object sender, object e) {
            if (!this.IsWebApp && MemoryManager.AppMemoryUsageLevel == AppMemoryUsageLevel.High) {
                Logger.Warn("App memory usage increased to High level ({0}) while non web app WebView active. Killing WebView.", MemoryManager.AppMemoryUsage);
                this.NavigateToBlank();
                this.OutOfMemoryPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
        }
        /// <summary>
        /// Sets the WebView height to the window height minus the keyboard's occluded height and
        /// pins it to the top. A window 800 high with a keyboard 300 high gives a WebView 500 high,
        /// and a result of zero or less leaves the size as it was.
        /// </summary>
        private void onKeyboardShow(InputPane s, InputPaneVisibilityEventArgs args) {
            var newHeight = Window.Current.Bounds.Height - args.OccludedRect.Height;
            if (newHeight > 0) {
                this.WebView.Height = newHeight;
                this.WebView.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Top;
            }
        }

        /// <summary>
        /// NaN clears the explicit height, so the WebView goes back to layout-driven sizing,
        /// stretched to its container.
        /// </summary>
        private void onKeyboardHide(InputPane s, InputPaneVisibilityEventArgs args) {
            this.WebView.Height = Double.NaN;
            this.WebView.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Stretch;
        }


        /// <summary>
        /// Restores the phone opacity that OnNavigatedFromInternal cleared, registers the edge
        /// gesture handler when no native app bar is used, and starts again whichever bridge
        /// already exists for the current mode.
        /// </summary>
        protected override void OnNavigatedToInternal(NavigationEventArgs e) {
            base.OnNavigatedToInternal(e);
            if (DeviceInfo.IsPhone) {
                //editor's bug fix, re-enable web view visibilty
                this.WebView.Opacity = 1;
            }
            Logger.Debug("WebViewPage.OnNavigatedToInternal. IncludeNativeAppBar {0}", this.IncludeNativeAppBar);

            // if we are hosting in a custom appbar, we need to register an edgegesture handler.
            if (this.IncludeNativeAppBar == false) {
                Logger.Debug("WebViewPage adding EdgeGesture handler.");
                // Must stay paired with the removal in OnNavigatedFromInternal: each arrival adds
                // one handler, so an unpaired add would run the handler twice per gesture.
                EdgeGesture.GetForCurrentView().Completed += EdgeGesture_Completed;
            }
            if (this.JavaScriptBridge != null) {
                this.JavaScriptBridge.Start();
            }
        }

        /// <summary>
        /// Hides the WebView on phones while the page is away and removes the edge gesture handler
        /// added on arrival.
        /// </summary>
        protected override void OnNavigatedFromInternal(NavigationEventArgs e) {
            base.OnNavigatedFromInternal(e);
            if (DeviceInfo.IsPhone) {
                //editor's bug fix, hide web view to prevent showing junk on app switch screenshots
                this.WebView.Opacity = 0;
            }
            Logger.Debug("WebViewPage.OnNavigatedFrom: {0}, {1}, {2}", e.Uri, e.Content, e.Parameter);

            // remove the edge gesture handler.
            if (this.IncludeNativeAppBar == false) {
                Logger.Debug("WebViewPage removing EdgeGesture handler.");
                EdgeGesture.GetForCurrentView().Completed -= EdgeGesture_Completed;
            }
        }

        /// <summary>
        /// Classifies each navigation and switches the page's mode before the content loads. The
        /// order matters. IsWebApp must be set before the bridge is prepared and before
        /// UpdateWebAppPageUI and the progress bar check read it. The old bridge is captured before
        /// the switch so it can be stopped.
        /// </summary>
        private void WebView_NavigationStarting(object sender, WebViewNavigationStartingEventArgs e) {
            Logger.Debug("WebView_NavigationStarting: {0}", e.Uri);
          
            if (this._webViewLoadStopwatch != null) {
                this._webViewLoadStopwatch.Stop("");
            }

            // A new stopwatch for each navigation: ContentLoading and DOMContentLoaded print laps,
            // and NavigationCompleted stops and clears it.
            this._webViewLoadStopwatch = Stopwatcher.New("WebView_NavigationStarting");

            // is this web app navigation?
            var webAppIndexUri = WebApp.GetUri(WebApp.AppPath);
            // A navigation belongs to the web app when its host matches the app URI's host,
            // ignoring case, and its path starts with the app path exactly. With an app path of
            // /app/, /app/article matches but /App/article and /other do not; a null URI never
            // matches.
            var isWebAppNavigation = e.Uri != null
                && string.Equals(e.Uri.Host, webAppIndexUri.Host, StringComparison.OrdinalIgnoreCase)
                && e.Uri.AbsolutePath.StartsWith(webAppIndexUri.AbsolutePath, StringComparison.Ordinal);

            // Once the web app is showing, any navigation outside it is cancelled before anything
            // changes. IsWebApp, the bridges, NavigatedToUris and the NavigationStarting event are
            // all left as they were.
            if (this.IsWebApp && !isWebAppNavigation) {
                // cancel the request if we are navigating off the local web app
                e.Cancel = true;
                return;
            }

            // Captured before IsWebApp changes, because the JavaScriptBridge property depends on
            // it.
            var previousBridge = this.JavaScriptBridge;

            this.IsWebApp = isWebAppNavigation;
            this.PrepareJavaScriptBridge();
            this.UpdateWebAppPageUI();
            
            // requres IsWebApp to be set prior to call
            if (this._webViewLoaded && this.IncludeNavigationProgressBar) {
                this.NavigationProgressBar.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }

            // javascript bridge can change based on new url navigation so make sure to shut down
            // any old javascript bridge and fire things up for the new bridge
            if (previousBridge != null) {
                // When the mode is unchanged this is the same instance that is started next, so
                // the current bridge is stopped and started again on every accepted navigation.
                previousBridge.Stop();
            }

            if (this.JavaScriptBridge != null) {
                this.JavaScriptBridge.Start();
            }

            // Recorded only after the cancel check, so cancelled targets are never reopened in the
            // browser and never used for cookie clearing.
            this.NavigatedToUris.Add(e.Uri);

            if (this.NavigationStarting != null) {
                this.NavigationStarting(sender, e);
            }
        }

        /// <summary>
        /// In practice this handler only logs timing. The content-loading delay is Int32.MaxValue,
        /// so the guard skips HandleWebViewLoaded and the reveal waits for DOMContentLoaded or
        /// NavigationCompleted.
        /// </summary>
        private async void WebView_ContentLoading(Windows.UI.Xaml.Controls.WebView sender, WebViewContentLoadingEventArgs args) {
            Logger.Debug("WebView_ContentLoading: {0}", args.Uri);
            if (this._webViewLoadStopwatch != null) {
                this._webViewLoadStopwatch.Print("WebView_ContentLoading");
            }

            // We may not receive WebView_DOMContentLoaded because the page contains an
            // image with an invalid src, as is the case for our app load failure markup
            var showDelay = this.IsWebApp ? kWebViewShowDelayContentLoading : kWebViewShowDelayContentLoading;
            if (showDelay < Int32.MaxValue)
                await this.HandleWebViewLoaded(showDelay);
        }

        /// <summary>
        /// Starts a reveal after 800 ms for the web app or 500 ms otherwise; pages that never fire
        /// this event are still revealed by NavigationCompleted.
        /// </summary>
        private async void WebView_DOMContentLoaded(Windows.UI.Xaml.Controls.WebView sender, WebViewDOMContentLoadedEventArgs args) {
            Logger.Debug("DOMContentLoaded: {0}", args.Uri);
            if (this._webViewLoadStopwatch != null) {
                this._webViewLoadStopwatch.Print("DOMContentLoaded");
            }
            var showDelay = this.IsWebApp ? kWebAppShowDelayDomLoaded : kWebViewShowDelayDomLoaded;
            if (showDelay < Int32.MaxValue)
                await this.HandleWebViewLoaded(showDelay);
        }

        /// <summary>
        /// Ends the timing and hides the progress bar whatever the outcome. On success it schedules
        /// a reveal as DOMContentLoaded does. On failure it hides the WebView and the loading
        /// indicators, shows the error panel for the web app or when IncludeErrorPanel is set, and
        /// repaints the loading background. Subscribers are notified only after this state is set.
        /// </summary>
        private async void WebView_NavigationCompleted(object sender, WebViewNavigationCompletedEventArgs e) {
            Logger.Debug("WebView_NavigationCompleted IsSuccess={0}: {1}", e.IsSuccess, e.Uri);
            if (this._webViewLoadStopwatch != null) {
                this._webViewLoadStopwatch.Stop("WebView_NavigationCompleted");
                this._webViewLoadStopwatch = null;
            }

            if (this.IncludeNavigationProgressBar) {
                this.NavigationProgressBar.Visibility = Visibility.Collapsed;
            }

            if (e.IsSuccess) {
                var showDelay = this.IsWebApp ? kWebAppShowDelayNavComplete : kWebViewShowDelayNavComplete;
                if (showDelay < Int32.MaxValue)
                    await this.HandleWebViewLoaded(showDelay);
            } else {
                // Marks the view as hidden, so BackgroundColorLoading, reassigned below, applies
                // its color again.
                this._webViewLoaded = false;
                this.WebView.Opacity = 0;
                this.LoadingPanel.Visibility = Visibility.Collapsed;
                this.LoadingProgressRing.IsActive = false;
                if (this.IsWebApp || this.IncludeErrorPanel) {
                    this.ErrorPanel.Visibility = Visibility.Visible;
                }

                // re-apply background color
                this.BackgroundColorLoading = this.BackgroundColorLoading;
            }

            if (this.NavigationCompleted != null) {
                this.NavigationCompleted(sender, e);
            }
        }

        /// <summary>
        /// Waits showDelay milliseconds, then reveals the view unless another handler did so during
        /// the wait; the second check keeps it to one reveal. For the web app, DOMContentLoaded at
        /// 0 ms and NavigationCompleted at 100 ms both reach the reveal at about 800 ms; the first
        /// one to arrive shows the view, and the other finds _webViewLoaded true and does nothing.
        /// </summary>
        private async Task HandleWebViewLoaded(Int32 showDelay) {
            if (!this._webViewLoaded) {
                Logger.Debug("Waiting {0}ms before showing WebView", showDelay);
                await Task.Delay(showDelay);

                if (!this._webViewLoaded) {
                    Logger.Debug("Waited {0}ms, now showing WebView", showDelay);
                    this._webViewLoaded = true;
                    this.WebView.Opacity = 1;
                    this.LoadingPanel.Visibility = Visibility.Collapsed;
                    this.LoadingProgressRing.IsActive = false;

                    // as clients can set this before the web view is showing, reapply before showing
                    this.BackgroundColorLoaded = this.BackgroundColorLoaded;

                    if (this.IncludeNavigationProgressBar) {
                        this.NavigationProgressBar.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the WebView and marks it not loaded so the load handlers reveal it again. It then
        /// takes one of three routes: prefetched local content, a request with Basic credentials
        /// for the configured local web server, or a plain WebView.Navigate.
        /// </summary>
        public void Navigate(Uri uri) {
            Logger.Debug("WebViewPage.Navigate: {0}", uri);

            this.WebView.Opacity = 0;
            this._webViewLoaded = false;

            if (WebViewPrefetcher.IsPrefetchedLocalUri(uri)) {
                NavigateToPrefetchedUri(uri);
                return;
            }

            //check if the uri is to the local webserver
            var webServerHost = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost);
            // A URI counts as the local web server when its absolute text starts with the stored
            // host setting, and an empty setting turns the check off. Such URIs always get the
            // device platform query parameter, whether or not credentials are stored.
            if (uri != null && !string.IsNullOrEmpty(webServerHost) && uri.AbsoluteUri.StartsWith(webServerHost)) {
                //add characteristic querystring param
                uri = HttpUtils.AddOrReplaceQueryStringParam(uri, WebApp.DevicePlatformKey, WebApp.DevicePlatformValue);
                //test if we have local webserver credentials
                var webServerUsername = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser);
                var webServerPassword = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword);

                if (!string.IsNullOrEmpty(webServerUsername) && !string.IsNullOrEmpty(webServerPassword)) {
                    //add credentials when navigating 
                    var request = new Windows.Web.Http.HttpRequestMessage(Windows.Web.Http.HttpMethod.Get, uri);
                    // Basic authentication sends the Base64 of user:password encoded as UTF-8. For
                    // a user a and a password b, a:b becomes the header value Basic YTpi.
                    byte[] credentialsByteArray = Encoding.UTF8.GetBytes(string.Format("{0}:{1}", webServerUsername, webServerPassword));
                    string encodedCredentialsString = Convert.ToBase64String(credentialsByteArray);
                    request.Headers.Authorization = new HttpCredentialsHeaderValue("Basic", encodedCredentialsString);

                    // A custom header can only travel with an explicit request message, which is
                    // why this path doesn't use WebView.Navigate.
                    this.WebView.NavigateWithHttpRequestMessage(request);
                    return;
                }
            }

            this.WebView.Navigate(uri);
            return;
        }

        /// <summary>
        /// Serves prefetched content through the WebView's local stream mechanism. The URI's path
        /// and query become the path of a local stream URI under the LocalStream identifier. The
        /// resolver gets the prefetched URI as its local root and the web app index as its remote
        /// root.
        /// </summary>
        public void NavigateToPrefetchedUri(Uri localUri) {
            var resolver = new PrefetchStreamUriResolver();
            resolver.RootRemoteUri = WebViewPage.LocalStreamFallbackRemoteUri;
            resolver.RootLocalUri = localUri;
            var localStreamUri = WebView.BuildLocalStreamUri(WebViewPage.LocalStreamContentIdentifier, localUri.PathAndQuery);
            WebView.NavigateToLocalStreamUri(localStreamUri, resolver);
        }

        /// <summary>
        /// Useful method if one wants to clean up memory/resources. Navigates to a blank page via WebView.NavigateToString
        /// </summary>
        public void NavigateToBlank() {
            this.WebView.NavigateToBlank();
        }

        /// <summary>
        /// Invoked when this page is about to be displayed in a Frame.
        /// Navigation event args containing the parameter value that is passed
        /// to Frame.Navigate.  This parameter is typically used to configure the page.</param>
        protected virtual void LoadState(object navigationParameter, Dictionary<string, object> pageState) {
            Logger.Debug("WebViewPage.LoadState");

            // If pageState is non-null, assume Suspend()/Resume() is in action
            // navigationParameter could contain something other than the URL
            if (pageState != null && pageState.ContainsKey("SelectedItem")) {
                navigationParameter = pageState["SelectedItem"];
            }

            // A null parameter skips navigation entirely. A parameter that isn't a string makes
            // the as cast yield null and the Uri constructor throw, and a relative URI string
            // throws as well. In both cases the exception is logged and Navigate still runs with a
            // null URI.
            if (navigationParameter != null) {
                Uri uri = null;
                try {
                    uri = new Uri(navigationParameter as string);
                } catch (Exception ex) {
                    Logger.Debug("WebViewPage.LoadState: Received non-Uri navigation parameter: {0}. Exception: {1}", navigationParameter, ex);
                }

                Navigate(uri);
            }
        }

        /// <summary>
        /// Preserves state associated with this page in case the application is suspended or the
        /// page is discarded from the navigation cache.  Values must conform to the serialization
        /// requirements of <see cref="SuspensionManager.SessionState"/>.
        /// </summary>
        /// <param name="pageState">An empty dictionary to be populated with serializable state.</param>
        protected virtual void SaveState(Dictionary<string, object> pageState) {
            // WebView navigation recovery for resume seems generally not useful, especially 
            // given it wipes out the appbar and the state of the back stack passed in.
        }

        /// <summary>
        /// Renders the WebView into memory and scales the image so its larger side is at most
        /// maxLength, storing the result in LastCapturedScreenshot. The property is cleared first,
        /// so after any failure the method logs it and returns null rather than the previous
        /// capture.
        /// </summary>
        public async Task<IRandomAccessStream> CaptureScreenshot(uint maxLength) {
            this.LastCapturedScreenshot = null;

            try {
                // Render web view
                var stream = new InMemoryRandomAccessStream();
                await this.WebView.CapturePreviewToStreamAsync(stream);

                // Resize it to max target dimension
                this.LastCapturedScreenshot = await ImageUtils.ResizeImageStreamToMaxDimension(maxLength, this.WebView.ActualWidth, this.WebView.ActualHeight, stream);
            } catch (Exception ex) {
                Logger.Warn("Failed capturing WebView screenshot: {0}", ex);
            }

            return this.LastCapturedScreenshot;
        }

        /// <summary>
        /// Clears cookies for any navigated-to domains. Clears cookies for domains navigated to via
        /// WebView but not embedded WebViews browsing particular sites. 
        /// </summary>
        public void ClearNavigatedToCookies() {
            // Clears the shared WebView cookies once for each recorded entry, so a domain visited
            // several times is cleared several times.
            foreach (var uri in this.NavigatedToUris) {
                Logger.Debug("Clearing cookies for navigated-to domain: {0}", uri);
                HttpUtils.ClearSharedWebviewCookiesForDomain(uri);
            }
        }

        /// <summary>
        /// Offers share data only in web app mode. It asks the web app once to decide whether to
        /// share at all, which needs a parseable URL and a non-empty title, and fills in the title
        /// and description. GetShareContent_DeferredHandler supplies the link itself later, when
        /// the share target asks for it. Returning false means nothing was offered.
        /// </summary>
        protected async override Task<bool> GetShareContentAsync(DataRequest request) {
            var bridge = this.JavaScriptBridge as WebAppJavaScriptBridge;
            if (bridge == null) {
                Logger.Warn("WebViewPage.GetShareContent requested while not in web app.");
                return false;
            }

            var webAppShareContent = await bridge.GetShareContent();
            Logger.Debug("Retrieved share content from web app. Url: {0}, Title: {1}, Description: {2}", webAppShareContent.Url, webAppShareContent.Title, webAppShareContent.Description);
            var url = ConvertUtils.UriFromString(webAppShareContent.Url);

            if (url != null && !string.IsNullOrEmpty(webAppShareContent.Title)) {
                request.Data.Properties.Title = webAppShareContent.Title;
                request.Data.Properties.Description = webAppShareContent.Description;
                request.Data.SetDataProvider(StandardDataFormats.WebLink, GetShareContent_DeferredHandler);
                return true;
            }

            return false;
        }

        // Supports async share data population
        private async void GetShareContent_DeferredHandler(DataProviderRequest providerRequest) {
            // Runs when the share target requests the WebLink and queries the web app again at
            // that point. It takes a deferral so the data can be supplied asynchronously and
            // completes it in finally, which releases the request even if the bridge throws. Usage
            // is recorded only after the deferral completes, and only when a URL was handed over.
            var bridge = this.JavaScriptBridge as WebAppJavaScriptBridge;
            if (bridge == null) {
                Logger.Warn("WebViewPage.GetShareContent_DeferredHandler requested while not in web app.");
                return;
            }

            DataProviderDeferral deferral = providerRequest.GetDeferral();
            await App.RunOnUIThread(async () => {
                WebAppShareContent sharedContent = null;
                try {
                    var shareContent = await bridge.GetShareContent();
                    if (shareContent != null) {
                        Logger.Debug("Retrieved deferred share content from web app. Url: {0}, Title: {1}, Description: {2}", shareContent.Url, shareContent.Title, shareContent.Description);
                        var url = ConvertUtils.UriFromString(shareContent.Url);

                        if (url != null) {
                            providerRequest.SetData(url);
                            sharedContent = shareContent;
                        }
                    }
                } finally {
                    deferral.Complete();
                }

                if (sharedContent != null) {
                    await Services.Usage.Instance.EmitShare(sharedContent.UsageCategory, sharedContent.UsageData);
                }
            });
        }

        /// <summary>
        /// Runs on every edge gesture while registered, and outside web app mode it only logs.
        /// Exceptions are caught here because an async void handler would otherwise let them escape
        /// to the dispatcher.
        /// </summary>
        private async void EdgeGesture_Completed(EdgeGesture sender, EdgeGestureEventArgs args) {
            // this will fire every time an edge gesture happens, need to check if we need to do something with it
            try {
                var bridge = this.JavaScriptBridge as WebAppJavaScriptBridge;
                if (bridge == null) {
                    Logger.Warn("WebViewPage.EdgeGesture_Completed occurred while not in web app.");
                    return;
                }

                await bridge.ToggleAppBars();
            } catch (Exception ex) {
                Logger.Warn("Exception in WebViewPage.EdgeGesture_Completed: {0}", ex);
            }
        }

        /// <summary>
        /// Applies the mode chosen in WebView_NavigationStarting to the surrounding UI: the back
        /// bar, the error texts and the four phone flyouts.
        /// </summary>
        private void UpdateWebAppPageUI() {
            // The back bar shows only for non web app content with IncludeBackBar set. A top
            // margin of 68 keeps the WebView below the bar, and both values change only when the
            // visibility actually changes.
            Windows.UI.Xaml.Visibility backBarVisibility = (!this.IsWebApp && this.IncludeBackBar) ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;

            if (this.BackBar.Visibility != backBarVisibility) {
                this.BackBar.Visibility = backBarVisibility;
                this.WebView.Margin = new Thickness(0, this.BackBar.Visibility == Visibility.Visible ? 68 : 0, 0, 0);
            }

            if (this.IsWebApp) {
                this.ErrorTitle.Text = ClientStrings.Instance.Get("first_launch_failed_title");
                this.ErrorMessage.Text = ClientStrings.Instance.Get("first_launch_failed_online_message");
            } else {
                this.ErrorTitle.Text = ClientStrings.Instance.Get("web_view_load_failed_title");
                this.ErrorMessage.Text = ClientStrings.Instance.Get("web_view_load_failed_message");
            }

            // In web app mode each existing flyout is collapsed with an argument of 0 and made
            // visible; otherwise each one is hidden. A null Instance is skipped.
            if (this.IsWebApp) {
                if (PhoneTOCFlyout.Instance != null) {
                    PhoneTOCFlyout.Instance.Collapse(0);
                    PhoneTOCFlyout.Instance.Visibility = Visibility.Visible;
                }

                if (PhoneSearchFlyout.Instance != null) {
                    PhoneSearchFlyout.Instance.Collapse(0);
                    PhoneSearchFlyout.Instance.Visibility = Visibility.Visible;
                }

                if (PhoneFlipFlyout.Instance != null) {
                    PhoneFlipFlyout.Instance.Collapse(0);
                    PhoneFlipFlyout.Instance.Visibility = Visibility.Visible;
                }

                if (PhoneCreateFlyout.Instance != null) {
                    PhoneCreateFlyout.Instance.Collapse(0);
                    PhoneCreateFlyout.Instance.Visibility = Visibility.Visible;
                }           
            } else {
                if (PhoneTOCFlyout.Instance != null) {
                    PhoneTOCFlyout.Instance.Visibility = Visibility.Collapsed;
                }

                if (PhoneSearchFlyout.Instance != null) {
                    PhoneSearchFlyout.Instance.Visibility = Visibility.Collapsed;
                }

                if (PhoneFlipFlyout.Instance != null) {
                    PhoneFlipFlyout.Instance.Visibility = Visibility.Collapsed;
                }

                if (PhoneCreateFlyout.Instance != null) {
                    PhoneCreateFlyout.Instance.Visibility = Visibility.Collapsed;
                }         
            }
        }

        #region Event Methods

        /// <summary>
        /// Walks NavigatedToUris from newest to oldest, opens the first URI that is neither null
        /// nor the bundled blank page with the system launcher, and stops there. If no such entry
        /// exists, nothing is launched.
        /// </summary>
        private async void OpenInIEButton_Clicked(object sender, Windows.UI.Xaml.RoutedEventArgs e) {
            for (int i = this.NavigatedToUris.Count - 1; i >= 0; i--) {
                // the uri might be the blank page, don't launch it!
                if (this.NavigatedToUris[i] != null && !String.Equals(this.NavigatedToUris[i].AbsoluteUri, "ms-appx-web:///Assets/BlankPage.html")) {
                    await Windows.System.Launcher.LaunchUriAsync(this.NavigatedToUris[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Sends the back bar through the same async GoBack chain that the page's other back
        /// requests use.
        /// </summary>
        private async void BackBarButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e) {
            await this.GoBack(sender, e);
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Enables/Disables the back button based on the frame navigation state, WebApp state, etc.
        /// </summary>
        protected override bool CanGoBack() {
                // Checks the same cases, in the same order, as GoBack below, and each true result
                // matches a branch there. When adding a case, change both methods so the back
                // button is not enabled for a press that does nothing. The flyout checks apply
                // only in web app mode.
                if (this.IsWebApp && PhoneTOCFlyout.IsInstanceExpandedOnAncestor(this)) {
                    return true;
                }
                else if (this.IsWebApp && PhoneSearchFlyout.IsInstanceExpandedOnAncestor(this)) {
                    return true;
                }
                else if (this.IsWebApp && PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this)) {
                    return true;
                }
                else {
                    WebAppJavaScriptBridge webAppJsBridge = this.JavaScriptBridge as WebAppJavaScriptBridge;
                    if (this.IsWebApp && webAppJsBridge != null && webAppJsBridge.OpenUnidentifiedWebViewPopups.Count > 0) {
                        return true;
                    }
                    else if (this.AllowBackNavigation && this.WebView.CanGoBack) {
                        return true;
                    }
                    else if (this.Parent is Popup) {
                        return true;
                    }
                    else if (this.IsWebApp && webAppJsBridge != null && webAppJsBridge.CanNavigateBack) {
                        return true;
                    }

                    return base.CanGoBack();
                }
        }

        protected override void GoBack() {
            // Links the synchronous override to the async GoBack; the call returns as soon as the
            // async chain first yields.
            var t = this.GoBack(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Handles one back press with the first case that matches. It closes an expanded TOC,
        /// search or flip flyout (web app only), closes the first popup the web app bridge tracks,
        /// goes back in the WebView history if allowed, or closes a hosting Popup. Failing those,
        /// it lets the web app navigate back or falls through to the base page. Cases handled here
        /// return true, while the web app and base cases return their callee's result.
        /// </summary>
        public override async Task<bool> GoBack(object sender, RoutedEventArgs e) {
            if (this.IsWebApp && PhoneTOCFlyout.IsInstanceExpandedOnAncestor(this)) {
                PhoneTOCFlyout.Instance.GoBack();
            }
            else if (this.IsWebApp && PhoneSearchFlyout.IsInstanceExpandedOnAncestor(this)) {
                PhoneSearchFlyout.Instance.Collapse(450);
            }
            else if (this.IsWebApp && PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this)) {
                PhoneFlipFlyout.Instance.GoBack();
            }
            else {
                WebAppJavaScriptBridge webAppJsBridge = this.JavaScriptBridge as WebAppJavaScriptBridge;
                if (this.IsWebApp && webAppJsBridge != null && webAppJsBridge.OpenUnidentifiedWebViewPopups.Count > 0) {
                    webAppJsBridge.OpenUnidentifiedWebViewPopups.First().IsOpen = false;
                }
                else if (this.AllowBackNavigation && this.WebView.CanGoBack) {
                    this.WebView.GoBack();
                }
                else if (this.Parent is Popup) {
                    (this.Parent as Popup).IsOpen = false;
                }
                else if (this.IsWebApp && webAppJsBridge != null && webAppJsBridge.CanNavigateBack) {
                    // The web app reports where it is going back to. For toc the TOC flyout is
                    // reopened. For settings the app first brings up SettingsListPage, waits 100
                    // ms and expands the TOC flyout. Only then does the bridge perform the back
                    // navigation.
                    if (String.Equals(webAppJsBridge.AppPageNavigateBackTo, "toc", StringComparison.OrdinalIgnoreCase) && PhoneTOCFlyout.Instance != null) {
                        PhoneTOCFlyout.Instance.Expand(700);
                    }
                    if (String.Equals(webAppJsBridge.AppPageNavigateBackTo, "settings", StringComparison.OrdinalIgnoreCase)) {
                        // before we can send modal shared events we need to kill the flipout
                        App.NavigateToPageIfNeeded(typeof(SettingsListPage));
                        await Task.Delay(100);
                        PhoneTOCFlyout.Instance.Expand(0);
                    }
                    return await webAppJsBridge.NavigateBack();
                }
                else {
                    return await base.GoBack(sender, e);
                }
            }

            return true;
        }
        #endregion

        public void SetBackBarTitleText(string title) {
            this.BackBarTitle.Text = title;
        }

        /// <summary>
        /// The address the WebView shows now, or null before it navigated anywhere.
        /// </summary>
        public string GetCurrentLocation() {
            return this.WebView.Source != null ? this.WebView.Source.AbsoluteUri : null;
        }

        /// <summary>
        /// Keeps a control presented over this whole page (e.g. a full-screen WebViewPage in a popup, which is not
        /// in the page's layout) at the page's size when the page is resized, until the control unloads.
        /// </summary>
        public void RegisterLayoutUnawareControl(FrameworkElement control) {
            // The Unloaded handler removes the control again, so only controls still in the visual
            // tree get resized.
            this._layoutUnawareControls.Add(control);
            control.Unloaded += (sender, e) => this._layoutUnawareControls.Remove(control);
        }

        /// <summary>
        /// Copies the page's new width and height to each registered control, because these
        /// controls sit outside the page's layout.
        /// </summary>
        private void WebViewPage_SizeChanged(object sender, SizeChangedEventArgs e) {
            foreach (var control in this._layoutUnawareControls) {
                control.Width = e.NewSize.Width;
                control.Height = e.NewSize.Height;
            }
        }
    }
}
