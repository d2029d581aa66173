/*
 * Creates an account from a full name, email and password, passing along subscriptions built from
 * tiles picked on an earlier page. Navigation in copies that list of tiles. When SignUp runs,
 * PickedSubscriptions turns category and topic tiles into Subscription objects for CreateAccount.
 * Failures come through User's UserLoginFailure while the page is loaded and are shown with
 * SignInPage.ShowFailure. Success is carried on by User. Entering and leaving the page emit
 * first-launch usage events that report whether the account was created.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Common;
using Fenvodex.Data;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Views
{
    /// <summary>
    /// Create a Fenvodex account. The page is given the categories (CategoryPickerTile) or topics (TopicPickerTile)
    /// picked before it; once the account exists they become the new user's subscriptions.
    /// </summary>
    public sealed partial class SignUpPage : BasePage
    {
        /// <summary>
        /// A private copy of the picked tiles, holding CategoryPickerTile and TopicPickerTile
        /// items; it stays null when no list was passed.
        /// </summary>
        private IList<object> _pickedSections;
        /// <summary>
        /// Reset on navigation in, set from IsLoggedIn after CreateAccount, and reported on
        /// navigation away.
        /// </summary>
        private bool _signUpSuccess;

        public SignUpPage()
        {
            this.InitializeComponent();
            TermsButton.Content = ClientStrings.Instance.Get("about_screen_terms_of_use");
            PrivacyButton.Content = ClientStrings.Instance.Get("about_screen_privacy_policy");
            this.Loaded += SignUpPage_Loaded;
            this.Unloaded += SignUpPage_Unloaded;
        }

        private void SignUpPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed only while loaded, so failures raised after the page is gone do not reach
            // it.
            User.Current.UserLoginFailure += Current_UserLoginFailure;
        }

        private void SignUpPage_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserLoginFailure -= Current_UserLoginFailure;
        }

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            base.OnNavigatedToInternal(e);
            if (e != null && e.Parameter is IList<object>)
            {
                // The list is copied, so later changes to the caller's list do not change what is
                // subscribed. A parameter of another type leaves the field as it was.
                _pickedSections = new List<object>((IList<object>)e.Parameter);
            }
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            _signUpSuccess = false;
            await Usage.Instance.EmitFirstLaunchEnter("signup", "new_user");
        }

        protected override async Task OnNavigatedFromInternalAsync(NavigationEventArgs e)
        {
            await Usage.Instance.EmitFirstLaunchExit("signup", _signUpSuccess, "new_user", Service.Name.Fenvodex, 0, 0);
        }

        private async void SignUp()
        {
            // Fields are checked in page order and the first empty one gets focus. For example, an
            // empty email with a filled name focuses the email box.
            if (string.IsNullOrEmpty(FullNameTextBox.Text))
            {
                FullNameTextBox.Focus(FocusState.Programmatic);
                return;
            }
            if (string.IsNullOrEmpty(EmailTextBox.Text))
            {
                EmailTextBox.Focus(FocusState.Programmatic);
                return;
            }
            if (string.IsNullOrEmpty(PasswordTextBox.Password))
            {
                PasswordTextBox.Focus(FocusState.Programmatic);
                return;
            }

            // Only the failure handler clears this loading state.
            SetLoadingState(true);
            // Subscriptions are built at this moment from the tiles copied on navigation.
            await User.Current.CreateAccount(FullNameTextBox.Text, PasswordTextBox.Password, EmailTextBox.Text, PickedSubscriptions());
            _signUpSuccess = User.Current.IsLoggedIn;
        }

        // on success User's UserLoginSuccess takes the app on (App.OnUserLogin); on failure stay here
        private void Current_UserLoginFailure(object sender, UserFailureEventArgs e)
        {
            SignInPage.ShowFailure(e, ClientStrings.Instance.Get("FL_ACCOUNT_CREATE_FAILED_TITLE"));
            SetLoadingState(false);
        }

        // The subscriptions for what the user picked on the category or topic picker.
        private IList<Subscription> PickedSubscriptions()
        {
            // Items that are neither tile type are skipped. A null list yields an empty one, so
            // CreateAccount never gets null.
            var subscriptions = new List<Subscription>();
            if (_pickedSections != null)
            {
                foreach (object picked in _pickedSections)
                {
                    if (picked is CategoryPickerTile)
                    {
                        subscriptions.Add(new Subscription((CategoryPickerTile)picked));
                    }
                    else if (picked is TopicPickerTile)
                    {
                        subscriptions.Add(new Subscription((TopicPickerTile)picked));
                    }
                }
            }
            return subscriptions;
        }

        private void SetLoadingState(bool isLoading)
        {
            SetRequestState(isLoading);
            LoadingProgressRing.IsActive = isLoading;
            LoadingProgressRing.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SignUpButton_Click(object sender, RoutedEventArgs e)
        {
            SignUp();
        }

        private void FullNameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter moves on only from a filled field; the password's Enter submits instead.
            if (e.Key == Windows.System.VirtualKey.Enter && !string.IsNullOrEmpty(FullNameTextBox.Text))
            {
                EmailTextBox.Focus(FocusState.Programmatic);
            }
        }

        private void EmailTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter && !string.IsNullOrEmpty(EmailTextBox.Text))
            {
                PasswordTextBox.Focus(FocusState.Programmatic);
            }
        }

        private void PasswordTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // Enter always calls SignUp, which refocuses the first empty field.
                SignUp();
            }
        }

        // user taps Terms or Privacy Policy: open them in the web site page
        private void TermsButton_Click(object sender, RoutedEventArgs e)
        {
            // The second argument to Get is the address passed alongside the config key.
            App.NavigateToPageIfNeeded(typeof(WebSitePage), (string)AppConfig.Instance.Get("TermsOfUseURLString", "http://www.newsreader.example/terms"));
        }

        private void PrivacyButton_Click(object sender, RoutedEventArgs e)
        {
            App.NavigateToPageIfNeeded(typeof(WebSitePage), (string)AppConfig.Instance.Get("PrivacyPolicyURLString", "http://www.newsreader.example/privacy"));
        }
    }
}
