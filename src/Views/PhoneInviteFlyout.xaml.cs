/*
 * Builds a single shared flyout that posts an invite message through the user's shareable
 * services. Update, called by the opener, sets the header and default message and rebuilds the
 * service list with only the named service selected. Tapping a service toggles it, so several can
 * be chosen. Send collects the selected services and locks the inputs while the share request runs
 * with the configured app download address. It collapses on success or shows a share error dialog.
 * Collapsing discards the instance, so a new one starts empty until Update is called again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Views
{
    /// <summary>
    /// Flyout that invites people to Fenvodex by posting an invite message through the user's social services.
    /// </summary>
    public sealed partial class PhoneInviteFlyout : PhoneFlyout
    {
        private static PhoneInviteFlyout _instance;
        public static PhoneInviteFlyout Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Passes false for respectVisibleBounds.
                    _instance = new PhoneInviteFlyout(false);
                }
                return _instance;
            }
        }

        public static bool IsInstanceExpandedOnAncestor(FrameworkElement ancestor)
        {
            if (_instance == null)
            {
                return false;
            }
            return _instance.IsExpandedOnAncestor(ancestor);
        }

        public static void ResetInstance()
        {
            if (_instance != null)
            {
                _instance.RemoveFromParent();
            }
            _instance = null;
            App.ForceGC();
        }

        public ObservableCollection<PhoneFlyoutService> Services { get; set; }

        /// <summary>
        /// True only while the share request is awaited, and checked by SendButton_Click against a
        /// second tap.
        /// </summary>
        private bool inviteInProgress = false;

        private PhoneInviteFlyout(bool respectVisibleBounds)
        {
            Services = new ObservableCollection<PhoneFlyoutService>();
            RespectVisibleBounds = respectVisibleBounds;
            InitializeComponent();
            SendButton.Content = ClientStrings.Instance.Get("ok_button");
            CancelButton.Content = ClientStrings.Instance.Get("cancel_button");
            Expanding += PhoneInviteFlyout_Expanding;
            Collapsed += PhoneInviteFlyout_Collapsed;
        }

        /// <summary>
        /// Sets the service the invite goes through: the user's shareable services are offered, with this one selected.
        /// </summary>
        public void Update(string service)
        {
            // Expanding does not call Update, so the header, message and list are only filled when
            // the opener calls Update.
            HeaderText.Text = Service.DisplayNameForService(service);
            InviteMessageBox.Text = ClientStrings.Instance.Get("follow_invite_social_message");

            // Cleared first so that repeated Update calls do not stack duplicate services.
            Services.Clear();
            // With no shareable services the list stays empty, and Send then returns without doing
            // anything.
            if (User.Current.ShareableServices != null)
            {
                foreach (var userService in User.Current.ShareableServices)
                {
                    // Only the service equal to the argument starts selected. If the argument is
                    // not among the user's services, none is selected.
                    Services.Add(new PhoneFlyoutService
                    {
                        Service = userService.service,
                        IconGlyph = FontUtils.GlyphForId(userService.service, FontUtils.GlyphType.Filled),
                        IsSelected = string.Equals(userService.service, service),
                        Width = PhoneFlyoutConstants.ServicesListWidth
                    });
                }
            }
        }

        private void PhoneInviteFlyout_Expanding(object sender, EventArgs e)
        {
            SetInviteProgressState(false);
        }

        private void PhoneInviteFlyout_Collapsed(object sender, EventArgs e)
        {
            ResetInstance();
        }

        private void SetInviteProgressState(bool isInProgress)
        {
            inviteInProgress = isInProgress;
            // Hit testing is turned off on the list and message box, so taps and typing are
            // blocked while the invite is sent.
            ServicesList.IsHitTestVisible = InviteMessageBox.IsHitTestVisible = SendButton.IsEnabled = CancelButton.IsEnabled = !isInProgress;
            LoadingProgressRing.IsActive = isInProgress;
            LoadingProgressRing.Visibility = isInProgress ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Service_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Each service row's Grid carries its PhoneFlyoutService as DataContext; a row without
            // one is ignored.
            var service = (sender as Grid).DataContext as PhoneFlyoutService;
            if (service != null)
            {
                service.IsSelected = !service.IsSelected;
            }
        }

        private async void SendButton_Click(object sender, RoutedEventArgs e)
        {
            if (inviteInProgress)
            {
                return;
            }

            var selectedServices = new List<string>();
            foreach (var service in Services)
            {
                if (service.IsSelected)
                {
                    selectedServices.Add(service.Service);
                }
            }
            // With nothing selected, Send returns silently, with no dialog.
            if (selectedServices.Count == 0)
            {
                return;
            }

            SetInviteProgressState(true);
            string inviteUrl = AppConfig.Instance.Get("AppDownloadURL");
            JToken response = await Flap.ShareWithComment(selectedServices, InviteMessageBox.Text, inviteUrl);
            // The busy state clears before the result is checked, so the inputs return on both
            // outcomes.
            SetInviteProgressState(false);
            if (Response.IsSuccess(response))
            {
                Collapse();
            }
            else
            {
                var messageDialog = new MessageDialog(ClientStrings.Instance.Get("share_error_generic"), ClientStrings.Instance.Get("share_error_title"));
                messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                DialogManager.Show(messageDialog);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Collapse();
        }
    }
}
