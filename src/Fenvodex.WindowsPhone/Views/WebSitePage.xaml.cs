/*
 * Shows the address passed as the navigation parameter inside an in-app web view, with a loading
 * overlay until the page finishes. A timer started on arrival hands the address to the system
 * browser and leaves the page if loading has not completed by then. A failing Navigate call does
 * the same. Back navigation walks the web view's own history before leaving the page. When the
 * address starts with one of three configured addresses, entering and leaving emit usage events
 * tagged with the matching type.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Common;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Utils;


namespace Fenvodex.Views
{
    public sealed partial class WebSitePage : BasePage
    {
        const int kTimeOutInterval = 20000;

        DispatcherTimer _timeoutTimer;
        bool _isLoading = true;
        private Uri _sourceUri;
        private string _type;
        
        public WebSitePage()
        {
            InitializeComponent();
            this.NavigationCacheMode = NavigationCacheMode.Disabled;
            _isLoading = true;
        }
        protected override bool CanGoBack()
        {
            if (WebView.CanGoBack) return true;


            return base.CanGoBack();
        }

        protected override void GoBack()
        {
            if (WebView.CanGoBack) WebView.GoBack();
            else base.GoBack();
        }
        

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            base.OnNavigatedToInternal(e);

            // backing back file
            if (e == null && !_isLoading && _sourceUri!=null)
            {
                return;
            }

            SetLoadingState(true);

            // Created once per page instance and kept in the field so the load-completed, leave
            // and no-address paths can stop it.
            if (_timeoutTimer == null)
            {
                _timeoutTimer = App.RunTimerOnUIThread(TimeoutTimer_Tick, kTimeOutInterval);
            }

            if (e != null && e.Parameter !=null)
            {
                // A non-string parameter reaches BuildUri as null. Without a parameter, the
                // address from an earlier arrival stays in use.
                _sourceUri = HttpUtils.BuildUri(e.Parameter as string);

            }

            if (_sourceUri != null)
            {
                NavigateWebview();
            }
            else
            {
                // Stopping the timer first keeps it from later opening the browser for a missing
                // address.
                if (_timeoutTimer != null)
                {
                    _timeoutTimer.Stop();
                }
                GoBack();
            }
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            if (_sourceUri == null)
            {
                _type = null;
            }
            else
            {
                // The first matching prefix decides the type. Only a null address clears it.
                if (_sourceUri.AbsoluteUri.StartsWith(AppConfig.Instance.Get("PrivacyPolicyURLString").ToString()))
                    _type = "privacy_policy";
                else if (_sourceUri.AbsoluteUri.StartsWith(AppConfig.Instance.Get("TermsOfUseURLString").ToString()))
                    _type = "tos";
                else if (_sourceUri.AbsoluteUri.StartsWith(AppConfig.Instance.Get("AccountHelpURLString").ToString()))
                    _type = "forget_username_pwd";
            }

            if (!string.IsNullOrEmpty(_type))
            {
                await Fenvodex.Services.Usage.Instance.EmitFirstLaunchEnter(_type, "new_user");

            }

        }
        protected override void OnNavigatedFromInternal(NavigationEventArgs e)
        {
            if (_timeoutTimer != null)
            {
                _timeoutTimer.Stop();
            }
            
        }
        protected override async Task OnNavigatedFromInternalAsync(NavigationEventArgs e)
        {
            if (!string.IsNullOrEmpty(_type))
            {
                // Sends the exit event only when entering sent an enter event for a known type.
                await Fenvodex.Services.Usage.Instance.EmitFirstLaunchExit(_type, true, "new_user", "fenvodex", 0, 0);
            }
        }

        private void NavigateWebview()
        {
            try
            {
                WebView.Navigate(_sourceUri);
            }
            catch (Exception)
            {
                // When Navigate throws, the system browser is used instead of the web view.
                OpenUrlInBrowser();
            }
        }

        private void TimeoutTimer_Tick(object sender, DispatcherTimer timer)
        {            
            // Stopping before the fallback makes one tick open the browser only once.
            timer.Stop();
            OpenUrlInBrowser();
        }

        protected async void OpenUrlInBrowser()
        {
            await Windows.System.Launcher.LaunchUriAsync(_sourceUri);
            // Because this method is async void, callers do not wait. The page is left only after
            // the launch call returns, whatever its result.
            GoBack();
        }

        private void WebView_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // The timer exists here because OnNavigatedToInternal creates it before navigating, so
            // the overlay is cleared.
            if (_timeoutTimer != null)
            {
                _timeoutTimer.Stop();
                SetLoadingState(false);                
            }
        }

        private void SetLoadingState(bool isLoading)
        {
            // Keeps the flag read by IsLoading and the early return in step with the overlay.
            _isLoading = isLoading;
            LoadingGrid.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            LoadingProgressRing.IsActive = isLoading;
        }

        public override bool IsLoading()
        {
            return _isLoading;
        }
    }
}
