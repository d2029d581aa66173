/*
 * Shows an item inside a web view that runs an EAP page, choosing one of three paths on
 * navigation. Articles with a magazine URL download AML and TML markup, serialize them to JSON (or
 * fall back to extracted content), and inject that JSON through the JavaScript bridge when the web
 * view loads. RSS items instead have their fields substituted into the HTML template text.
 * Anything else opens the source URL in a browser. Fields written during navigation (_sourceUri,
 * _contentString, the markups, _isRss, _cdnHost, _startPage) are read later by the injection, the
 * timeout and the usage data. A 20-second timer falls back to the browser unless the bridge
 * reports first-ready, or, for RSS, DOMContentLoaded stops it first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Fenvodex.Common;
using Fenvodex.Device;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Web;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;
using Newtonsoft.Json;

namespace Fenvodex.Views
{
    /// <summary>
    /// Page that displays an item in the flipmag web view.
    /// </summary>
    public sealed partial class FlipmagPage : DetailPage
    {
        // Timeout interval is 20 seconds
        private const int kFlipmagTimeOutInterval = 1000 * 20;

        /// <summary>
        /// Page-state keys. Load state reads both; save state writes both, with the start page then
        /// overwritten by the bridge's current page.
        /// </summary>
        private const string kPageStateStartPage = "kStartPage";
        private const string kPageStateCdnHost = "kCdnHost";

        /// <summary>
        /// Created lazily by PrepareJavaScriptBridge and set back to null in Flipmag_Unloaded;
        /// every bridge call is skipped while it is null.
        /// </summary>
        private FlipmagJavaScriptBridge _javaScriptBridge;
        /// <summary>
        /// Holds JSON from GenerateContentString or text from Flea.ContentExtract;
        /// GetJavaScriptString writes it verbatim as the right-hand side of a JavaScript
        /// assignment.
        /// </summary>
        private string _contentString;
        private Uri _sourceUri;
        /// <summary>
        /// Created once, on the first navigation that loads content; later navigations reuse the
        /// same instance and only ever stop it.
        /// </summary>
        private DispatcherTimer _flipmagTimeoutTimer;
        /// <summary>
        /// Set only by OnFirstReady. It stops the timeout from falling back and allows a non-zero
        /// time_spent on the article path.
        /// </summary>
        private bool _isFirstReady;
        private bool _isRss;
        /// <summary>
        /// Backs IsLoading() and also lets OnNavigatedToInternalAsync reload when called with null
        /// navigation args.
        /// </summary>
        private bool _isLoading;
        private string _amlMarkup;
        private string _tmlMarkup;
        /// <summary>
        /// Written unquoted into window.fenvodexEAPStartPage, so the stored value is evaluated as
        /// JavaScript; "0" is the default when no saved state exists.
        /// </summary>
        private string _startPage = "0";

        /// <summary>
        /// Each stopwatch stays null until its stage begins, and OnFirstReady reports 0 for any
        /// that are still null. AML times only the markup download, EAP times from HTML navigation
        /// to first ready, and flipmag times from the start of navigation to first ready.
        /// </summary>
        private Stopwatch _amlStopwatch;
        private Stopwatch _eapStopwatch;
        private Stopwatch _flipmagStopwatch;
        /// <summary>
        /// Replaces the fixed CDN hosts found in the markup URLs and in the EAP HTML; it is filled
        /// in by load state, falling back to Cdn.GetHttpHost().
        /// </summary>
        private string _cdnHost;

        public FlipmagPage()
        {
            // These string keys are handed to inherited app-bar properties before
            // InitializeComponent runs.
            this.BottomAppBarButtons = new List<string>()
            {
                "winshare",
                "like",
                "comment",
                "flip",
            };
            this.BottomAppBarMenus = new List<string>()
            {
                "flag_inappropriate",
                "view_on_web_popover",
            };
            this.BottomAppBarUserMagazineMenus = new List<string>()
            {
                "remove_article",
                "promote_to_cover",
            };
            this.ShouldEmitItemViewed = true;
            this.BasePageAppBarIncludeDarkMode = true;
            this.InitializeComponent();
            // Hooked here so the bridge is detached and the web view blanked whenever the page
            // leaves the visual tree.
            this.Unloaded += Flipmag_Unloaded;
        }
        
        /// <summary>
        /// Flipmag timeout timer event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="timer"></param>
        private void flipmagTimeoutTime_Tick(object sender, DispatcherTimer timer)
        {
            // Stopping first makes each tick act at most once until the timer is started again.
            timer.Stop();
            // If the EAP has not reported first-ready within the interval, the source URL is
            // opened in a browser as a fallback.
            if (!_isFirstReady)
            {
                Logger.Warn("[FlipmagWebView] Fallback to source url {0} due to timeout!", _sourceUri);
                OpenUrlInBrowser(_sourceUri, true);
            }
        }

        /// <summary>
        /// Capture a screenshot of the flipmag page
        /// </summary>
        /// <returns>A stream contains the screenshot</returns>
        public override async Task<InMemoryRandomAccessStream> CaptureScreenshot()
        {
            // The web view's current rendering is copied into a new in-memory stream, which the
            // caller receives and owns.
            var stream = new InMemoryRandomAccessStream();
            await WebView.CapturePreviewToStreamAsync(stream);
            return stream;
        }

        /// <summary>
        /// Prepare JavaScript bridge event handler
        /// </summary>
        /// <returns></returns>
        public JavaScriptBridge PrepareJavaScriptBridge()
        {
            // The bridge is built only once, so repeated navigations do not attach
            // OnOpenUrlRequest and OnFirstReady twice.
            if (_javaScriptBridge == null)
            {
                _javaScriptBridge = new FlipmagJavaScriptBridge(WebView);
                // Register event
                _javaScriptBridge.OpenUrlRequested += OnOpenUrlRequest;
                _javaScriptBridge.FirstReady += OnFirstReady;
            }
            return _javaScriptBridge;
        }

        private void OnOpenUrlRequest(object sender, FlipmagOpenUrlEventArgs flipmagEventArgs)
        {
            // The EAP sends a dictionary. A "url" key that is present but null means the source
            // URI; a string is converted, and if conversion yields null nothing is opened.
            if (flipmagEventArgs.Data.ContainsKey("url"))
            {
                var url = flipmagEventArgs.Data["url"] == null ? _sourceUri : ConvertUtils.UriFromString(flipmagEventArgs.Data["url"].ToString());
                Logger.Debug("[FlipmagWebView] Open Url: {0}", url == null ? null : url.AbsoluteUri);
                if (url != null)
                {
                    // "isFallback" is unboxed straight to bool, so the EAP must send a boolean
                    // there; true logs the optional "reason" and marks the browser open as a
                    // fallback.
                    var isFallback = flipmagEventArgs.Data.ContainsKey("isFallback") && ((bool)flipmagEventArgs.Data["isFallback"]);
                    if (isFallback)
                    {
                        Logger.Warn("[FlipmagWebView] Fail open url {0} by eap due to {1}!", url, flipmagEventArgs.Data.ContainsKey("reason") ? flipmagEventArgs.Data["reason"] : "unknown");
                    }
                    OpenUrlInBrowser(url, isFallback);
                }
            }
            else
            {
                Logger.Warn("[FlipmagWebView] OpenUrlRequest Event has no url in eventArgs");
            }
        }

        /// <summary>
        /// Set flipmag loading state
        /// </summary>
        /// <param name="isLoading"></param>
        private void SetLoadingState(bool isLoading)
        {
            // Keeps the flag read by IsLoading() in step with the overlay and progress ring.
            _isLoading = isLoading;
            // Visible == true
            LoadingGrid.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            LoadingProgressRing.IsActive = isLoading;
        }

        /// <summary>
        /// On eap say it's first story ready
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnFirstReady(object sender, EventArgs eventArgs)
        {
            // First-ready is the EAP's signal that the article path succeeded; from here the
            // timeout cannot fall back and time_spent becomes real.
            _isFirstReady = true;
            Logger.Debug("[FlipmagWebView] Flipmag first ready");
            // Start usage timer
            StartUsageTimer();
            // Stop flipmag timeout timer
            if (_flipmagTimeoutTimer != null)
            {
                // The loading overlay is hidden inside this null check, so it is cleared only when
                // a timeout timer exists.
                _flipmagTimeoutTimer.Stop();
                SetLoadingState(false);
            }
            App.ForceGC();

            // Stop the watch
            if (_eapStopwatch != null && _eapStopwatch.IsRunning) _eapStopwatch.Stop();
            // The AML stopwatch was already stopped by LoadAml, so only the EAP and whole-page
            // watches are stopped here before all three times and the CDN host are reported.
            if (_flipmagStopwatch != null && _flipmagStopwatch.IsRunning) _flipmagStopwatch.Stop();

            // Track 
            Services.Umeng.TrackFlipmag(_amlStopwatch != null ? _amlStopwatch.ElapsedMilliseconds : 0,
                _eapStopwatch != null ? _eapStopwatch.ElapsedMilliseconds : 0,
                _flipmagStopwatch != null ? _flipmagStopwatch.ElapsedMilliseconds : 0,
                _cdnHost);
        }

        /// <summary>
        /// When navigated to flipmag page
        /// </summary>
        /// <param name="e"></param>
        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            // Restart another flipmag as previous flipmag may be STOPed
            if (_isLoading || e != null)
            {
                // Restarted on every load so the reported total covers only this navigation.
                _flipmagStopwatch = new Stopwatch();
                _flipmagStopwatch.Start();

                // Item is read only after the base call returns, and it then becomes the binding
                // source for the page.
                await base.OnNavigatedToInternalAsync(e);
                // Set sharable item
                DataContext = Item;
                // Bind to other controls
                AbsoluteCanvasControl = AbsoluteCanvas;
                // The overlay stays up until OnFirstReady, the RSS DOMContentLoaded handler, or an
                // error path changes it.
                SetLoadingState(true);
                PrepareJavaScriptBridge();
                // Start thread to handle async response from eap
                if (_javaScriptBridge != null)
                {
                    // The bridge is started before any HTML is loaded, so it is listening when the
                    // EAP posts first-ready or open-URL events.
                    _javaScriptBridge.Start();
                }

                // Create an timer to prevent flipmag loading hang
                if (_flipmagTimeoutTimer == null)
                {
                    _flipmagTimeoutTimer = App.RunTimerOnUIThread(flipmagTimeoutTime_Tick, kFlipmagTimeOutInterval);
                }

                // A null Item or an unparsable sourceURL leaves _sourceUri null and leads to the
                // error dialog below.
                _sourceUri = Item == null ? null : ConvertUtils.UriFromString(Item.sourceURL);

                if (_sourceUri != null)
                {
                    // Path choice mirrors CanDisplayInFlipmag: a magazine URL selects the article
                    // path, otherwise rssText selects RSS, otherwise the browser is opened.
                    if (!string.IsNullOrEmpty(Item.sourceMagazineURL))
                    {
                        _isRss = false;
                        // Returns null when no AML markup arrived, which triggers the server-side
                        // extraction below.
                        _contentString = await GenerateContentString();

                        // Extract content when no article markup could be generated
                        if (string.IsNullOrEmpty(_contentString))
                        {
                            // Extraction of the source page is the second chance; only if it is
                            // also empty does the page give up and open the browser.
                            _contentString = await Flea.ContentExtract(_sourceUri.AbsoluteUri);
                        }

                        if (!string.IsNullOrEmpty(_contentString))
                        {
                            // Navigate Webview
                            NavigateWebview();
                        }
                        else
                        {
                            // Fall back to sourceURL
                            Logger.Warn("[FlipmagWebView] Fallback to source url {0} due to content extracted empty!", _sourceUri);
                            OpenUrlInBrowser(_sourceUri, true);
                        }
                    }
                    else if (!string.IsNullOrEmpty(Item.rssText))
                    {
                        // RSS EAP
                        _isRss = true;
                        // RSS content is not injected as JSON; ProcessEAPHtmlString substitutes it
                        // into the HTML, and WebView_ContentLoading skips RSS.
                        NavigateWebview();
                    }
                    else
                    {
                        // Content cannot be retrived. Fall back to sourceURL
                        Logger.Warn("[FlipmagWebView] Fallback to source url {0} as web eap cannot handle this article!", _sourceUri);
                        OpenUrlInBrowser(_sourceUri, true);
                    }
                }
                else
                {
                    // Something went wrong
                    if (_flipmagTimeoutTimer != null)
                    {
                        // Stopping the timer keeps the tick from also trying to open the null
                        // source URI after the dialog.
                        _flipmagTimeoutTimer.Stop();
                    }
                    MessageDialog messageDialog =
                       new MessageDialog(ClientStrings.Instance.Get("error_item_detail_fetch_fail"));
                    messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                    DialogManager.Show(messageDialog);
                }
            }
        }

        /// <summary>
        /// When webview navigated away
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNavigatedFromInternal(NavigationEventArgs e)
        {
            // Stopped on leave so a pending timeout cannot open a browser after the user has
            // navigated away.
            if (_flipmagTimeoutTimer != null)
            {
                _flipmagTimeoutTimer.Stop();
            }
            base.OnNavigatedFromInternal(e);
        }

        /// <summary>
        /// Save page state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override async void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // The fields are written synchronously first so the keys exist even without a bridge;
            // the bridge's current page then replaces the start page once its await completes.
            base.NavigationHelper_SaveState(sender, e);

            e.PageState[kPageStateCdnHost] = _cdnHost;
            e.PageState[kPageStateStartPage] = _startPage;

            if (_javaScriptBridge != null)
            {
                var currentPageId = await _javaScriptBridge.GetCurrentPage();
                e.PageState[kPageStateStartPage] = currentPageId;
            }
        }

        /// <summary>
        /// Load page state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // Base state is restored first, then the flipmag fields.
            base.NavigationHelper_LoadState(sender, e);

            try
            {
                // Missing keys fall back to page "0" and the default CDN host. A stored value that
                // is not a string makes the cast throw, which the catch below logs, leaving the
                // fields unchanged.
                if (e.NavigationParameter != null && e.PageState != null)
                {
                    _startPage = e.PageState.ContainsKey(kPageStateStartPage) ? (string)e.PageState[kPageStateStartPage] : "0";
                    _cdnHost = e.PageState.ContainsKey(kPageStateCdnHost) ? (string)e.PageState[kPageStateCdnHost] : Cdn.GetHttpHost();
                }

                // An empty host, whether saved or never set, is replaced by the default so the CDN
                // substitutions always have a target.
                if (string.IsNullOrEmpty(_cdnHost))
                {
                    _cdnHost = Cdn.GetHttpHost();
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("Exception caught loading state for flipmag page for {0}: {1}",
                    e.NavigationParameter, ex);
            }
        }
        /// <summary>
        /// Get item usage data
        /// </summary>
        /// <returns></returns>
        protected override async Task<Dictionary<string, object>> GetItemViewedUsageData()
        {
            // Get item data
            var itemUsageData = await base.GetItemViewedUsageData();

            // Get flip count
            if (_javaScriptBridge != null && !_isRss)
            {
                // Flip data is requested only on the article path because only the article EAP
                // reports flips.
                var flipActionData = await _javaScriptBridge.GetUserFlipActionData();

                if (flipActionData != null)
                {
                    try
                    {
                        if (flipActionData.ContainsKey("flip_count"))
                        {
                            // Values go through ToString then int.Parse, so "12" or 12 both give
                            // 12; a non-numeric value throws FormatException, which is logged, and
                            // any key already set is kept.
                            itemUsageData["flip_count"] = int.Parse(flipActionData["flip_count"].ToString());
                        }
                        if (flipActionData.ContainsKey("page_num"))
                        {
                            itemUsageData["page_num"] = int.Parse(flipActionData["page_num"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(string.Format("Get item viewed data error: {0}", ex));
                    }
                }
            }
            // Update time_spent
            if (_isFirstReady || _isRss)
            {
                // RSS counts time as soon as it is shown, since its usage timer starts on
                // DOMContentLoaded; articles report 0 until first-ready.
                itemUsageData["time_spent"] = GetUsageTimeSpent();
            }
            else
            {
                itemUsageData["time_spent"] = 0;
            }

            return itemUsageData;
        }

        /// <summary>
        /// When webview unloaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Flipmag_Unloaded(object sender, RoutedEventArgs e)
        {
            // Remove event handler
            if (_javaScriptBridge != null)
            {
                // Handlers are removed and the field cleared so a later PrepareJavaScriptBridge
                // builds a new bridge instead of reusing this stopped one.
                _javaScriptBridge.OpenUrlRequested -= OnOpenUrlRequest;
                _javaScriptBridge.FirstReady -= OnFirstReady;
                _javaScriptBridge.Stop();
                _javaScriptBridge = null;
            }
            // Stop eap
            WebView.NavigateToBlank();
            // A collection is forced after the web view is blanked.
            App.ForceGC();
        }

        /// <summary>
        /// Navigate to webview
        /// </summary>
        private async void NavigateWebview()
        {
            // Try to get local stored flipmag html, falls back to download
            try
            {
                // An empty result falls back to the browser; a FormatException from fetching or
                // processing does the same through the catch.
                var aResult = await FlipmagPrefetcher.TryToGetFlipmagHtml(false, _isRss);
                // Navigate webview to eap
                if (!string.IsNullOrEmpty(aResult))
                {
                    // Timing for the EAP stage starts just before the HTML is handed to the web
                    // view.
                    _eapStopwatch = new Stopwatch();
                    _eapStopwatch.Start();

                    // NightMode
                    if (_isRss && LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode))
                    {
                        // Script injection is skipped for RSS, so night mode is switched on by
                        // rewriting the placeholder expression in the HTML text itself.
                        aResult = aResult.Replace("window.fenvodexNightModeEnabled", "true");
                    }

                    // Do cdn host replace and navigate to string
                    WebView.NavigateToString(ProcessEAPHtmlString(aResult));
                }
                else
                {
                    Logger.Warn("[FlipmagWebView] Fallback to source url {0} due to HTML empty!", _sourceUri);
                    OpenUrlInBrowser(_sourceUri, true);
                }
            }
            catch (FormatException fex)
            {
                Logger.Warn("[FlipmagWebView] Fallback to source url {0} due to {1}", _sourceUri, fex);
                OpenUrlInBrowser(_sourceUri, true);
            }
        }

        /// <summary>
        /// Dissolve RSS EAP item sections
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        private string ProcessEAPHtmlString(string htmlString)
        {
            // NOTE: We have to substitute {} string as FLEA will escape item.title. As the EAP JS will do substitution, we need do substitution twice unless we move substitution logic to here.
            if (_isRss)
            {
                // Each placeholder is replaced with its item field; a null field makes
                // string.Replace remove the placeholder, so "{author}" disappears when
                // authorDisplayName is null.
                htmlString = htmlString.Replace("{feedTitle}", Item.feedTitle)
                    .Replace("{title}", Item.title)
                    .Replace("{author}", Item.authorDisplayName)
                    .Replace("{language}", DeviceInfo.LanguageInShort)
                    .Replace("{date}", Item.DisplayDate)
                    .Replace("{sourceURL}", Item.sourceURL)
                    .Replace("{text}", Item.rssText);
            }

            // Replace CDN to get a fast speed
            if (!string.IsNullOrEmpty(_cdnHost))
            {
                // The HTML refers to the China CDN host, while the AML and TML URLs refer to the
                // Fenvodex host; both are swapped for _cdnHost.
                htmlString = htmlString.Replace(CdnEnvironment.China.HttpHost, _cdnHost);
            }


            return htmlString;
        }

        /// <summary>
        /// On content loaded in webview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private async void WebView_ContentLoading(WebView sender, WebViewContentLoadingEventArgs args)
        {
            // On each content load of the article path, the globals built by GetJavaScriptString
            // are run in the page through the bridge.
            if (_javaScriptBridge != null && !_isRss)
            {
                await _javaScriptBridge.InvokeJavaScript(GetJavaScriptString());
            }
        }

        /// <summary>
        /// Convert spipe content to aml
        /// </summary>
        /// <returns></returns>
        private async Task LoadAml()
        {
            // Without an article URL nothing is downloaded and _amlMarkup keeps whatever value it
            // already had.
            if (Item.article != null && !string.IsNullOrEmpty(Item.article.url))
            {
                var amlUrl = Item.article.url;

                // Replace cdn before going to request
                if (!string.IsNullOrEmpty(_cdnHost))
                {
                    // The host is swapped before the download so the request goes to the chosen
                    // CDN.
                    amlUrl = amlUrl.Replace(CdnEnvironment.Fenvodex.HttpHost, _cdnHost);
                }

                // Async fetch AML file
                var uri = ConvertUtils.UriFromString(amlUrl);
                if (uri != null)
                {
                    // Only the download is timed; if it throws, the exception reaches the
                    // Task.WhenAll catch in GenerateContentString.
                    _amlStopwatch = new Stopwatch();
                    _amlStopwatch.Start();
                    _amlMarkup = await HttpUtils.DownloadRemoteFileToString(uri);
                    _amlStopwatch.Stop();
                }
            }
        }

        /// <summary>
        /// Load TML of article
        /// </summary>
        /// <returns></returns>
        private async Task LoadTml()
        {
            // Template URLs containing "generic" are never fetched, leaving _tmlMarkup unchanged.
            if (!string.IsNullOrEmpty(Item.TmlUrl) && !Item.TmlUrl.Contains("generic"))
            {
                var tmlUrl = Item.TmlUrl;

                // Replace cdn before going to request
                if (!string.IsNullOrEmpty(_cdnHost))
                {
                    tmlUrl = tmlUrl.Replace(CdnEnvironment.Fenvodex.HttpHost, _cdnHost);
                }

                // Async fetch TML file
                var uri = ConvertUtils.UriFromString(tmlUrl);
                if (uri != null)
                {
                    _tmlMarkup = await HttpUtils.DownloadRemoteFileToString(uri);
                }
            }
        }

        /// <summary>
        /// Generate content
        /// </summary>
        /// <returns></returns>
        private async Task<string> GenerateContentString()
        {
            // Both downloads start at once. Task.WhenAll throws if either fails, and the catch
            // only logs, so whichever markup did arrive is still used.
            List<Task> downloadTasks = new List<Task>();
            downloadTasks.Add(LoadAml());
            downloadTasks.Add(LoadTml());
            try
            {
                await Task.WhenAll(downloadTasks);
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception with loading aml and tml: {0}", ex);
            }

            // No AML means a null result even when TML downloaded; the caller then extracts the
            // content instead.
            string json = null;
            // send AML to the spipe/eap
            if (!string.IsNullOrEmpty(_amlMarkup))
            {
                // create the dictionary that spipe expects
                var articleDictionary = new Dictionary<string, object>
                                            {
                                                {"markup", _amlMarkup},
                                            };
                if (!string.IsNullOrEmpty(_tmlMarkup))
                    articleDictionary["tmlMarkup"] = _tmlMarkup;

                // Serializes to {"content":{"article":{"markup":"…","tmlMarkup":"…"}}}, with
                // tmlMarkup present only when a template was fetched.
                var passedObj = new
                {
                    content = new
                    {
                        article = articleDictionary
                    }
                };

                json = JsonConvert.SerializeObject(passedObj);
            }

            return json;
        }

        /// <summary>
        /// Get JavaScript string to tell EAP
        /// </summary>
        /// <returns></returns>
        private string GetJavaScriptString()
        {
            // Assignments are joined by commas into one JavaScript expression ended by the
            // start-page semicolon; with _startPage "0" the text ends in
            // "window.fenvodexEAPStartPage = 0;".
            var jsString = "";
            if (!string.IsNullOrEmpty(_contentString))
            {
                jsString = string.Format("window.fenvodexEAPArticle = {0},", _contentString);
                // Reached when the content came from extraction rather than AML; the raw TML is
                // then supplied as a separate template global, unquoted.
                if (string.IsNullOrEmpty(_amlMarkup) && !string.IsNullOrEmpty(_tmlMarkup))
                {
                    jsString += string.Format("window.fenvodexTemplateMarkup = {0},", _tmlMarkup);
                }
            }
            else if (Item != null && !string.IsNullOrEmpty(Item.rssText))
            {
                //rss content if there is no markup string available
                var contentDictionary = new Dictionary<string, string>
                                            {
                                                {"title", Item.title},
                                                {"author", Item.authorDisplayName},
                                                {"created_date", Item.dateCreated == null? null: (Item.dateCreated*1000).ToString()},
                                                {"sourceURL", Item.sourceURL},
                                                {"language", Item.language},
                                                {"rss", Item.rssText}
                                            };
                // The RSS fields are wrapped as {"content":{…}}. created_date is dateCreated times
                // 1000, so 1500000000 becomes "1500000000000", and a null date stays null.
                var passedObj = new Dictionary<string, object>
                {
                    {"content", contentDictionary}
                };

                jsString = string.Format("window.fenvodexEAPArticle = {0},", JsonConvert.SerializeObject(passedObj));
            }
            if (LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode))
            {
                // Adds the night-mode global whenever dark mode is on, on either branch above.
                jsString += "window.fenvodexNightModeEnabled= true,";
            }


            // NOTE: We need to convert " to %22 as otherwise EAP's JSON parse will have errors when URL contains either ' or ".
            var sourceUrl = _sourceUri.AbsoluteUri.Replace("\"", "%22");
            // The escaped source URL is placed inside double quotes, the platform and
            // finger-tracking flags are fixed literals, and the start page comes from saved state.
            jsString += string.Format("window.fenvodexEAPSourceUrl =\" {0}\",", sourceUrl)
                    + "window.fenvodexEAPPlatform = 'winphone',"
                    + "window.fenvodexEAPDisableFingerTracking=true,"
                    + string.Format("window.fenvodexEAPStartPage = {0};", _startPage);
            return jsString;
        }

        /// <summary>
        /// Check if the item can be displayed in Flipmag
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool CanDisplayInFlipmag(Item item)
        {
            // && binds tighter than ||, so this reads (magazine URL and source URL) or rssText; an
            // item with only rssText returns true.
            return !string.IsNullOrEmpty(item.sourceMagazineURL) && !string.IsNullOrEmpty(item.sourceURL) || !string.IsNullOrEmpty(item.rssText);
        }

        /// <summary>
        /// Occurs when the DOM of the main document on any frame or subframe has been parsed; the webpage itself might not be completely loaded yet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void WebView_DOMContentLoaded(WebView sender, WebViewDOMContentLoadedEventArgs args)
        {
            // RSS EAP, we should start usage timer ASAP
            if (_isRss)
            {
                // Start usage timer
                StartUsageTimer();
                // Stop flipmag timeout timer
                if (_flipmagTimeoutTimer != null)
                {
                    // RSS never waits for first-ready, so a parsed DOM counts as loaded: usage
                    // timing starts, the timeout stops, and the overlay is hidden.
                    _flipmagTimeoutTimer.Stop();
                }
                SetLoadingState(false);
            }
        }

     

        /// <summary>
        /// Reflects the last SetLoadingState call.
        /// </summary>
        public override bool IsLoading()
        {
            return _isLoading;
        }

        protected override void SetRequestState(bool isInProgress, bool isDeleting = false)
        {
            // While a request runs, a "saving" or "deleting" message is shown over the page, and
            // it is hidden when the request ends.
            base.SetRequestState(isInProgress, isDeleting);
            if (isInProgress)
            {
                MessageText.Text = ClientStrings.Instance.Get(isDeleting ? "deleting" : "saving");
                MessageBox.Visibility = Visibility.Visible;
            }
            else
            {
                MessageBox.Visibility = Visibility.Collapsed;
            }
        }

        protected override async void DarkMode_Click(object sender, RoutedEventArgs e)
        {
            // The setting is read after the base handler returns and passed to the EAP's
            // triggerNightMode; the guards skip the call if the page lacks that function.
            base.DarkMode_Click(sender, e);
            if (_javaScriptBridge != null)
            {
                var jsString = "window.flEAPApp && window.flEAPApp.triggerNightMode && window.flEAPApp.triggerNightMode({0});";
                var param = LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode) ? "true" : "false";
                jsString = string.Format(jsString, param);

                await _javaScriptBridge.InvokeJavaScript(jsString);
            }
        }
    }
}
