/*
 * Hosts a WebView that runs a server-side login or account-connect flow for a social service.
 * Navigation passes a dictionary with type and service keys, and OnNavigatedToInternal builds a
 * start URI on Flap and a return URI ending in oauthresponse. It then clears the service's cookies
 * and loads the page. A loading overlay follows the WebView's navigation events, and a UI timer
 * hides it if loading stalls. When a navigation lands on the return URI, a login hands the parsed
 * JSON result to User.Current, while a connect reloads the user and subscribes to the service
 * before going back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;
using Fenvodex.Models;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Core;
using Fenvodex.Static;
using Fenvodex.Utils;
using Fenvodex.Services;
using Newtonsoft.Json.Linq;
using Fenvodex.Views.Settings;
using Fenvodex.Common;
using Fenvodex.Extensions;


namespace Fenvodex.Views
{
    public sealed partial class ServiceLoginPage : BasePage
    {
        /// <summary>
        /// Values accepted for the "type" navigation key. Any other value builds no start URI here.
        /// </summary>
        public class Type
        {
            public const string Login = "login";
            public const string Connect = "connect";
        }

        /// <summary>
        /// In milliseconds, so the timeout fires after 20 seconds.
        /// </summary>
        const int kTimeOutInterval = 20000;
        /// <summary>
        /// Created on the first navigation only. It is stopped by LoadCompleted, by leaving the
        /// page, by its own tick, or when there is no start URI.
        /// </summary>
        private DispatcherTimer _timeoutTimer;
        private Uri _sourceUri;
        private Uri _responseUri;
        private string _type;
        private string _service;
        /// <summary>
        /// Once set on reaching the return URI, this keeps the overlay visible for the rest of the
        /// page's life, whatever SetLoadingState is later asked to do.
        /// </summary>
        private bool _alwaysShowLoadingGrid;

        public ServiceLoginPage()
        {
            this.InitializeComponent();
            this.Loaded += ServiceLoginPage_Loaded;
            this.Unloaded += ServiceLoginPage_Unloaded;
        }


        private void ServiceLoginPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed only while the page is loaded and removed again in Unloaded, so a login
            // failure sends this page back only while it is shown.
            User.Current.UserLoginFailure += Current_UserLoginFailure;
        }

        private void ServiceLoginPage_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserLoginFailure -= Current_UserLoginFailure;
        }

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            base.OnNavigatedToInternal(e);

            // Always call SetLoadingState before NavigateWebview() since it will trigger
            SetLoadingState(true);

            // http://stackoverflow.com/questions/19496431/webview-freezing-when-set-isindexedDBEnabled-to-true
            // if isIndexedDBEnabled is true in WebView, the WebView will keep loading the page after the page is ready.
            // It will keep the loading icon until the user touch inside the webview content.
            if (_timeoutTimer == null)
            {
                _timeoutTimer = App.RunTimerOnUIThread(TimeoutTimer_Tick, kTimeOutInterval);
            }

            // A parameter that is missing, not a dictionary, or lacks either key leaves _sourceUri
            // unchanged. On a first visit that means null, so the timer is stopped and nothing is
            // loaded.
            if (e != null && e.Parameter != null && (e.Parameter is Dictionary<string, string>))
            {
                var dict = e.Parameter as Dictionary<string, string>;
                if (dict.ContainsKey("type") && dict.ContainsKey("service"))
                {
                    _type = dict["type"];
                    _service = dict["service"];

                    // 'yoyo' describes artificial users created for the sake of allowing web clients to easily 
                    // use our nice sharing dialogs. They are essentially OAuth credentials without the app secret, so are 
                    // safe for use in a client-side context.
                    _responseUri = Flap.GetUri("/oauthresponse", null, null, false);
                    // The absolute form of the return URI is sent as the yoyo parameter.
                    // IsResponseUri later compares the WebView's destinations with this same URI.
                    string yoyo = _responseUri.AbsoluteUri;

                    var parameters = Flap.GetDefaultParams();
                    parameters["yoyo"] = yoyo;

                    // Login and connect differ in the parameter that names the service (service or
                    // loginService) and in the endpoint path. Both paths are keyed by the current
                    // user's Id.
                    if (string.Equals(_type, Type.Login))
                    {
                        parameters["service"] = _service;
                        _sourceUri = Flap.GetUri(string.Format("v1/fenvodex/loginWithSSO/{0}", User.Current.Id), parameters, null, false);
                    }
                    else if (string.Equals(_type, Type.Connect))
                    {
                        parameters["loginService"] = _service;
                        _sourceUri = Flap.GetUri(string.Format("v1/users/services/{0}", User.Current.Id), parameters, null, false);
                    }
                }
            }

            if (_sourceUri != null)
            {
                NavigateWebview();
            }
            else
            {
                if (_timeoutTimer != null)
                {
                    _timeoutTimer.Stop();
                }
            }
        }

        protected override void OnNavigatedFromInternal(NavigationEventArgs e)
        {
            if (_timeoutTimer != null)
            {
                _timeoutTimer.Stop();
            }
            WebView.NavigateToBlank();
        }

        private void ClearCookie()
        {
            JToken jTokenLoginServiceDomains = Static.SocialServices.Instance.Get(_service, "authenticationDomainURLs", "");
            foreach (JToken url in jTokenLoginServiceDomains)
            {
                Uri domainUri = ConvertUtils.UriFromString(string.Format("https://{0}", url.ToString()));
                if (domainUri != null)
                {
                    try
                    {
                        HttpUtils.ClearSharedWebviewCookiesForDomain(domainUri);
                    }
                    catch (Exception e)
                    {
                        Fenvodex.Utils.Logger.Warn("Failed ClearCookie {0} due to {1}", domainUri.AbsoluteUri, e);
                    }
                }
            }
        }

        private void NavigateWebview()
        {
            // Cookies are cleared before Navigate, so the first request to the service already
            // goes out without them.
            ClearCookie();
            WebView.Navigate(_sourceUri);
        }

        private void TimeoutTimer_Tick(object sender, DispatcherTimer timer)
        {
            // Hides the overlay when the WebView has not finished within the interval. Stopping
            // the timer makes it fire only once.
            timer.Stop();
            SetLoadingState(false);
        }

        private void WebView_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Only stops the timeout. Hiding the overlay is left to NavigationCompleted.
            if (_timeoutTimer != null)
            {
                _timeoutTimer.Stop();
            }
        }

        private async void WebView_NavigationCompleted(Windows.UI.Xaml.Controls.WebView sender, Windows.UI.Xaml.Controls.WebViewNavigationCompletedEventArgs args)
        {
            var url = args.Uri;
            // Any navigation that isn't the return URI just hides the overlay (unless
            // _alwaysShowLoadingGrid is set), so the user can work with the service's own pages.
            if (url != null && IsResponseUri(url))
            {
                // We are showing the loading grid for this page all of the time until we leave the page
                // So we can avoid a transient state over the status bar.
                _alwaysShowLoadingGrid = true;
                SetLoadingState(true);

                if (string.Equals(_type, Type.Login))
                {
                    // The result comes in the json query argument. It is parsed URL-unescaped
                    // first and then as-is, so %7B%22a%22%3A1%7D and {"a":1} both yield the same
                    // object. If neither parses, the page goes back without logging in.
                    var queryArgs = HttpUtils.ParseQueryString(url.Query);
                    var json = queryArgs["json"].ToString();
                    JToken jToken = null;

                    try
                    {
                        jToken = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JToken>(Uri.UnescapeDataString(json));
                    }
                    catch (Exception e)
                    {
                        Fenvodex.Utils.Logger.Debug("Exception when unescaping string {0}: {1}", json, e);
                        jToken = null;
                    }
                    if (jToken == null)
                    {
                        try
                        {
                            jToken = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JToken>(json);
                        }
                        catch (Exception)
                        {
                            jToken = null;
                        }
                    }

                    if (jToken != null)
                    {
                        // There is no GoBack here, so the overlay stays up. A failure reported
                        // through UserLoginFailure sends the page back.
                        User.Current.LoginWithService(jToken, _service);
                    }
                    else
                    {
                        GoBack();
                    }
                }
                else if (string.Equals(_type, Type.Connect))
                {
                    // The user is reloaded first so that FindService can see the newly connected
                    // service. If it is still not found, the page goes back without subscribing.
                    await User.Current.Load(false).ConfigureAwait(true);
                    var service = User.Current.FindService(_service);
                    if (service != null)
                    {
                        User.Current.Subscribe(new Subscription(service), true);
                    }
                    GoBack();
                }
            }
            else
            {
                SetLoadingState(false);
            }
        }


        private bool IsResponseUri(Uri url)
        {
            // Compares scheme, host and port without regard to case, ignores the query, and
            // requires oauthresponse somewhere in the path.
            return _responseUri != null
                && Uri.Compare(url, _responseUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0
                && url.AbsolutePath.Contains("oauthresponse");
        }

        private void Current_UserLoginFailure(object sender, UserFailureEventArgs e)
        {
            GoBack();
        }

        private void WebView_NavigationStarting(Windows.UI.Xaml.Controls.WebView sender, Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs args)
        {
            // Each navigation start shows the overlay again, including navigations started from
            // inside the service's pages.
            Fenvodex.Utils.Logger.Debug("WebView_NavigationStarting, {0}", args.Uri.AbsoluteUri);
            SetLoadingState(true);
        }

        private void SetLoadingState(bool isLoading)
        {
            // Overlay visibility and ring activity always change together, and
            // _alwaysShowLoadingGrid overrides any request to hide them.
            bool showLoading = isLoading || _alwaysShowLoadingGrid;
            LoadingGrid.Visibility = showLoading ? Visibility.Visible : Visibility.Collapsed;
            LoadingProgressRing.IsActive = showLoading;
        }
    }
}
