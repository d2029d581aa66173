/*
 * Edit-profile settings pane: when loaded, it fills the name, username and bio boxes and the
 * avatar from the current user, lets the user pick and upload a new avatar, and sends all four
 * values to the server. An uploaded avatar URL is kept in a field that overrides the user's stored
 * image URL. On submit the inputs are disabled and a progress ring is shown. On success the user
 * is reloaded and the pane is hidden; on failure an error dialog appears and the inputs are
 * enabled again. Enter moves focus from name to username to bio, and Enter in bio submits.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Security.Cryptography;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.System;
using Newtonsoft.Json.Linq;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using User = Fenvodex.Models.User;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;

#pragma warning disable 1591

namespace Fenvodex.Views.Settings
{
    public sealed partial class AccountSettingsControl : SettingsDetailControl
    {
        /// <summary>
        /// Null until an upload returns or a non-empty value is passed in; while null,
        /// GetAvatarImageUrl falls back to the current user's stored URL.
        /// </summary>
        private string newAvatarImageUrl;
        /// <summary>
        /// Set only by the second constructor; its negation is passed to Hide after a successful
        /// save.
        /// </summary>
        private bool goBackToSettingsAfterSave;

        public override string Title
        {
            get { return ClientStrings.Instance.Get("edit_profile"); }
        }

        public AccountSettingsControl()
        {
            this.InitializeComponent();
            this.Loaded += AccountSettingsControl_Loaded;
        }

        public AccountSettingsControl(bool showSettingsAfterSave)
            : this()
        {
            goBackToSettingsAfterSave = showSettingsAfterSave;
        }

        private string GetAvatarImageUrl()
        {
            return newAvatarImageUrl ?? User.Current.ProfileImageUrl;
        }

        public void UpdateAvatarImageUrl(string newAvatarImageUrl = null)
        {
            // A null or empty argument leaves the stored override unchanged, so a call with no
            // argument just refreshes the image from the current value.
            if (!String.IsNullOrEmpty(newAvatarImageUrl)) this.newAvatarImageUrl = newAvatarImageUrl;
            // If both the override and the user's URL are empty, the default profile image is
            // shown.
            AvatarImage.SourceUri = ConvertUtils.UriFromString(!String.IsNullOrEmpty(GetAvatarImageUrl()) ? GetAvatarImageUrl() : BaseImageTile.DefaultProfileDisplayImage);
        }

        private void MoreSettings_Click(object sender, RoutedEventArgs e)
        {
            if (User.Current.IsLoaded)
            {
                SettingsListPage.ShowSettingDetail(typeof(FLAdminControl));
            }
        }

        private void SetLoadingState(bool loading)
        {
            // All three text boxes share one enabled flag, the inverse of loading.
            FullNameTextBox.IsEnabled = UserNameTextBox.IsEnabled = BioTextBox.IsEnabled = !loading;
            SubmitButton.IsEnabled = !loading;
            LoadingProgressRing.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
        }

        private async void UpdateAccountProfile()
        {
            // An empty full name blocks submission: focus moves to that box and no request is
            // sent. Username and bio may be empty.
            if (string.IsNullOrEmpty(FullNameTextBox.Text))
            {
                FullNameTextBox.Focus(FocusState.Programmatic);
                return;
            }
            SetLoadingState(true);
            var response = await Flap.UpdateAccountProfile(FullNameTextBox.Text, UserNameTextBox.Text, BioTextBox.Text, GetAvatarImageUrl());
            if (Response.IsSuccess(response))
            {
                // The current user is reloaded before the pane is hidden; the loading state is not
                // cleared on this path.
                await User.Current.Load();
                Hide(!goBackToSettingsAfterSave);
            }
            else
            {
                string errorMessage;
                // The server's own message is preferred. A null response or an empty message falls
                // through to a generic text chosen by network state.
                if (response != null && response["errormessage"] != null && !String.IsNullOrEmpty(response["errormessage"].ToString()))
                {
                    errorMessage = response["errormessage"].ToString();
                }
                else if (DeviceInfo.IsNetworkOnline)
                {
                    errorMessage = ClientStrings.Instance.Get("FL_ACCOUNT_LOGIN_FAILED_ONLINE_MESSAGE");
                }
                else
                {
                    errorMessage = ClientStrings.Instance.Get("FL_ACCOUNT_LOGIN_FAILED_OFFLINE_MESSAGE");
                }
                string title = ClientStrings.Instance.Get("FL_ACCOUNT_UPDATE_FAILED_TITLE");
                var messageDialog = new MessageDialog(errorMessage, title);
                messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                DialogManager.Show(messageDialog);
                // Inputs are enabled again so the user can correct the values and retry.
                SetLoadingState(false);
            }
        }

        private void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            // The call is not awaited; it returns to the handler at its first await.
            UpdateAccountProfile();
        }

        private void FullNameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter moves on only when this box has text.
            if (e.Key.Equals(VirtualKey.Enter) && !string.IsNullOrEmpty(FullNameTextBox.Text))
            {
                UserNameTextBox.Focus(FocusState.Programmatic);
            }
        }

        private void UserNameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key.Equals(VirtualKey.Enter) && !string.IsNullOrEmpty(UserNameTextBox.Text))
            {
                BioTextBox.Focus(FocusState.Programmatic);
            }
        }

        private void BioTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter submits even with an empty bio; the full-name check still applies.
            if (e.Key.Equals(VirtualKey.Enter))
            {
                UpdateAccountProfile();
            }
        }

        private void AccountSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // If the user is not loaded, the boxes keep their existing text and the avatar is not
            // set.
            if (User.Current.IsLoaded)
            {
                Logger.Debug("Retrieved current user info. Name: {0}, Username: {1}, Description: {2}, Profile image: {3}, ID: {4}", User.Current.Name, User.Current.Username, User.Current.Description, User.Current.ProfileImageUrl, User.Current.Id);
                // Empty user values leave the matching box untouched rather than clearing it.
                if (!string.IsNullOrEmpty(User.Current.Name))
                {
                    FullNameTextBox.Text = User.Current.Name;
                }
                if (!string.IsNullOrEmpty(User.Current.Username))
                {
                    UserNameTextBox.Text = User.Current.Username;
                }
                if (!string.IsNullOrEmpty(User.Current.Description))
                {
                    BioTextBox.Text = User.Current.Description;
                }

                UpdateAvatarImageUrl();
            }
        }

        private async void AvatarImage_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            var fe = (FrameworkElement)sender;
            // A null target gives coordinates relative to the window, so the rect is the avatar's
            // on-screen bounds.
            var transform = fe.TransformToVisual(null);
            var point = transform.TransformPoint(new Point());
            var rect = new Rect(point, new Size(fe.ActualWidth, fe.ActualHeight));
            await ImageUtils.ChoosePhotoAndUploadUI(GetAvatarImageUrl(), rect, OnAvatarUploaded);
        }

        private async Task OnAvatarUploaded(string responseUrl)
        {
            // The new URL is only stored in the profile when the form is next submitted.
            newAvatarImageUrl = responseUrl;
            UpdateAvatarImageUrl();
        }
    }
}
