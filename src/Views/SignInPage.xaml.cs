/*
 * Signs a user in with a user name and password through User.Current.Login. The page listens to
 * UserLoginFailure only while it is loaded. A failure shows a dialog and ends the loading state,
 * while success is carried on by User. Navigating in and out emits first-launch usage events, and
 * the exit event reports whether the login succeeded. ShowFailure is shared with the sign-up page.
 * The page also links to account help and to signing in through another service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Common;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;

namespace Fenvodex.Views
{
    /// <summary>
    /// Sign in with a Fenvodex account. On success the login response goes to User, whose UserLoginSuccess
    /// takes the app on to App.OnUserLogin (home page or flip page).
    /// </summary>
    public sealed partial class SignInPage : BasePage
    {
        /// <summary>
        /// Reset to false on each navigation in, set from IsLoggedIn once Login completes, and
        /// reported on navigation away.
        /// </summary>
        private bool _signInSuccess;

        public SignInPage()
        {
            this.InitializeComponent();
            this.Loaded += SignInPage_Loaded;
            this.Unloaded += SignInPage_Unloaded;
        }

        private void SignInPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on Loaded and removed on Unloaded, so failures raised after the page is
            // gone do not reach it.
            User.Current.UserLoginFailure += Current_UserLoginFailure;
        }

        private void SignInPage_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserLoginFailure -= Current_UserLoginFailure;
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            _signInSuccess = false;
            await Usage.Instance.EmitFirstLaunchEnter("signin", "new_user");
        }

        protected override async Task OnNavigatedFromInternalAsync(NavigationEventArgs e)
        {
            await Usage.Instance.EmitFirstLaunchExit("signin", _signInSuccess, "new_user", Service.Name.Fenvodex, 0, 0);
        }

        private async void SignIn()
        {
            // An empty field gets focus instead of a request. Text of only spaces is not empty and
            // is sent.
            if (string.IsNullOrEmpty(UserNameTextBox.Text))
            {
                UserNameTextBox.Focus(FocusState.Programmatic);
                return;
            }
            if (string.IsNullOrEmpty(PasswordTextBox.Password))
            {
                PasswordTextBox.Focus(FocusState.Programmatic);
                return;
            }

            // Only the failure handler clears this loading state; on success it stays on while the
            // app moves on.
            SetLoadingState(true);
            await User.Current.Login(UserNameTextBox.Text, PasswordTextBox.Password);
            // Read only after Login has completed, so it reflects the result of this attempt.
            _signInSuccess = User.Current.IsLoggedIn;
        }

        // on success User's UserLoginSuccess takes the app on (App.OnUserLogin); on failure stay here
        private void Current_UserLoginFailure(object sender, UserFailureEventArgs e)
        {
            ShowFailure(e, ClientStrings.Instance.Get("FL_ACCOUNT_LOGIN_FAILED_TITLE"));
            SetLoadingState(false);
        }

        /// <summary>
        /// Show why a login or account creation failed.
        /// </summary>
        internal static void ShowFailure(UserFailureEventArgs e, string title)
        {
            string errorMessage;
            // The message is chosen in order: the failure's own message, else an online or an
            // offline message. For example, no message while offline gives the offline text.
            if (!String.IsNullOrEmpty(e.ErrorMessage))
            {
                errorMessage = e.ErrorMessage;
            }
            else if (DeviceInfo.IsNetworkOnline)
            {
                errorMessage = ClientStrings.Instance.Get("FL_ACCOUNT_LOGIN_FAILED_ONLINE_MESSAGE");
            }
            else
            {
                errorMessage = ClientStrings.Instance.Get("FL_ACCOUNT_LOGIN_FAILED_OFFLINE_MESSAGE");
            }

            var messageDialog = new MessageDialog(errorMessage, title);
            messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
            DialogManager.Show(messageDialog);
        }

        private void SetLoadingState(bool isLoading)
        {
            SetRequestState(isLoading);
            LoadingProgressRing.IsActive = isLoading;
            LoadingProgressRing.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SignInButton_Click(object sender, RoutedEventArgs e)
        {
            SignIn();
        }

        private void UserNameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter moves to the password only when a name is typed; otherwise the key does
            // nothing here.
            if (e.Key == Windows.System.VirtualKey.Enter && !string.IsNullOrEmpty(UserNameTextBox.Text))
            {
                PasswordTextBox.Focus(FocusState.Programmatic);
            }
        }

        private void PasswordTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter always calls SignIn, which itself refocuses whichever field is empty.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                SignIn();
            }
        }

        // user forgot the username or password: open the account help page
        private void ForgotPasswordButton_Click(object sender, RoutedEventArgs e)
        {
            App.NavigateToPageIfNeeded(typeof(WebSitePage), (string)AppConfig.Instance.Get("AccountHelpURLString"));
        }

        // user signs in with Weibo instead: the OAuth web view of ServiceLoginPage
        private void WeiboSignInButton_Click(object sender, RoutedEventArgs e)
        {
            // ServiceLoginPage takes its service and its type (login) as a dictionary parameter.
            var parameters = new Dictionary<string, string>();
            parameters["service"] = Service.Name.Weibo;
            parameters["type"] = ServiceLoginPage.Type.Login;
            App.NavigateToPageIfNeeded(typeof(ServiceLoginPage), parameters);
        }
    }
}
