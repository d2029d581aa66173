/*
 * Shows the sections one connected account service offers, and from that list the user can follow
 * or unfollow a section, open a nested list or sign out of the service. Navigation supplies the
 * service, pageKey and title. On Loaded the page hooks User.Current's remove-service events and
 * fetches the list through Flap.GetSectionList, turning each result into an AccountSectionTile in
 * Tiles. Unfollow and sign-out each ask first in a dialog, whose command Id carries the checkbox
 * or service key back to the handler. Sign-out locks the list until RemoveServiceSuccess navigates
 * back or RemoveServiceFailure restores the page and shows an error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Fenvodex.Models;
using Fenvodex.Device;
using Fenvodex.Common;
using Fenvodex.Strings;
using Fenvodex.Static;
using Fenvodex.Services;
using Fenvodex.Data;
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Views
{
    /// <summary>
    /// 频道列表界面
    /// </summary>
    public sealed partial class AccountSectionListPage : BasePage
    {
        /// <summary>
        /// Maps error codes from a failed service removal to ClientStrings keys; a code not listed
        /// here falls back to the server's message, then to the generic text.
        /// </summary>
        private static Dictionary<string, string> RemoveServiceErrorCodeToMessage = new Dictionary<string, string>
        {
            {"1100", "generic_login_err_msg"},
            {"1103", "generic_login_err_msg"}
        };

        /// <summary>
        /// Created once in the constructor before InitializeComponent, then only cleared and
        /// refilled, so the same collection instance serves every reload.
        /// </summary>
        public ObservableCollection<AccountSectionTile> Tiles
        {
            get;
            private set;
        }

        /// <summary>
        /// These three are set only from the navigation parameter; if it lacks any key they stay
        /// null and null is what FindService and GetSectionList receive.
        /// </summary>
        private string _service;
        private string _pageKey;
        private string _title;

        public AccountSectionListPage()
        {
            Tiles = new ObservableCollection<AccountSectionTile>();
            this.InitializeComponent();
            this.Loaded += AccountSectionListPage_Loaded;
            this.Unloaded += AccountSectionListPage_Unloaded;
        }

        private void AccountSectionListPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Hooked on Loaded and unhooked on Unloaded so the shared User.Current does not call
            // into a page that is no longer shown.
            User.Current.RemoveServiceSuccess += Current_RemoveServiceSuccess;
            User.Current.RemoveServiceFailure += Current_RemoveServiceFailure;
            LoadSectionList();
        }

        private void AccountSectionListPage_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.RemoveServiceSuccess -= Current_RemoveServiceSuccess;
            User.Current.RemoveServiceFailure -= Current_RemoveServiceFailure;
        }

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            // The parameter is accepted only as a string dictionary holding all three keys; any
            // other shape leaves the fields unchanged.
            if (e != null && e.Parameter != null && e.Parameter is Dictionary<string, string>)
            {
                Dictionary<string, string> data = e.Parameter as Dictionary<string, string>;
                if (data.ContainsKey("service") && data.ContainsKey("pageKey") && data.ContainsKey("title"))
                {
                    _service = data["service"];
                    _pageKey = data["pageKey"];
                    _title = data["title"];
                }
            }
        }

        private async void LoadSectionList()
        {
            Tiles.Clear();

            Service service = User.Current.FindService(_service);

            HeaderText.Text = _title;
            // The sign-out button appears only when the service is connected and this page's
            // pageKey equals its subsectionPageKey, so lists opened for other keys of the same
            // service hide it.
            SignOutButton.Visibility = (service != null && String.Equals(service.subsectionPageKey, _pageKey)) ? Visibility.Visible : Visibility.Collapsed;

            // Clears the empty and failure states left by a previous load before the spinner
            // shows.
            NoItemsText.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
            LoadingPanel.Visibility = Visibility.Visible;
            LoadingProgressRing.IsActive = true;

            SectionListResponse response = await Flap.GetSectionList(_service, _pageKey);

            LoadingProgressRing.IsActive = false;
            LoadingPanel.Visibility = Visibility.Collapsed;

            if (Response.IsSuccess(response))
            {
                UpdateTiles(response.results);
            }
            else
            {
                // Tiles was cleared at the start, so a failed fetch shows only the failure panel
                // with an empty list and no "no items" text.
                FetchFailedPanel.Visibility = Visibility.Visible;
            }
        }

        private void UpdateTiles(List<Section> sections)
        {
            if (sections != null)
            {
                foreach (Section section in sections)
                {
                    // A follow button shows only when remoteid is non-empty and differs from the
                    // service name; a section with service "x" and remoteid "x" gets none.
                    // IsFollowing is true when the user already has a subscription for that
                    // remoteid.
                    Tiles.Add(new AccountSectionTile()
                    {
                        DisplayImageUri = section.DisplayImage != null ? section.DisplayImage.DisplayUri : null,
                        DisplayTitle = section.title,
                        DisplayDescription = section.description,
                        ShowFollowButton = !String.IsNullOrEmpty(section.remoteid) && !String.Equals(section.service, section.remoteid),
                        IsFollowing = User.Current.GetUserSubscription(section.remoteid) != null,
                        Title = section.title,
                        Description = section.description,
                        RemoteID = section.remoteid,
                        Service = section.service,
                        PageKey = section.pageKey,
                        Image = section.DisplayImage,
                    });
                }
            }
            // This still runs when sections is null, so a null result shows the "no items" text.
            NoItemsText.Visibility = Tiles.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadSectionList();
        }

        /// <summary>
        /// The CheckBox's Tag holds its tile. Checking subscribes at once, but unchecking only
        /// opens a confirmation dialog; the checkbox is passed as each command's Id so the handlers
        /// can restore it or reach the tile. A null IsChecked does nothing.
        /// </summary>
        private void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            CheckBox button = sender as CheckBox;
            if (button != null)
            {
                AccountSectionTile tile = button.Tag as AccountSectionTile;
                if (tile != null)
                {
                    if (button.IsChecked.HasValue)
                    {
                        if (button.IsChecked.Value)
                        {
                            User.Current.Subscribe(new Subscription(tile), true);
                        }
                        else
                        {
                            MessageDialog dialog = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), tile.Title),
                                ClientStrings.Instance.Get("remove_subscription_alert_title"));
                            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), CommandInvokedHandler_UnfollowCancel, button));
                            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), CommandInvokedHandler_UnfollowComfirm, button));
                            DialogManager.Show(dialog, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The click has already unchecked the box, so cancelling puts the check back to match the
        /// unchanged subscription.
        /// </summary>
        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            CheckBox button = command.Id as CheckBox;
            if (button != null)
            {
                button.IsChecked = true;
            }
        }

        /// <summary>
        /// Confirming unsubscribes by the tile's RemoteID and leaves the box unchecked.
        /// </summary>
        private void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            CheckBox button = command.Id as CheckBox;
            if (button != null)
            {
                AccountSectionTile tile = button.Tag as AccountSectionTile;
                if (tile != null)
                {
                    User.Current.Unsubscribe(tile.RemoteID);
                }
            }
        }

        private void SectionList_ItemClick(object sender, ItemClickEventArgs e)
        {
            AccountSectionTile tile = e.ClickedItem as AccountSectionTile;
            if (tile != null)
            {
                // A tile with a RemoteID opens that section; any other opens a new instance of
                // this page with the tile's service, pageKey and title, the same three keys
                // OnNavigatedToInternal requires.
                if (!String.IsNullOrEmpty(tile.RemoteID))
                {
                    App.NavigateToSectionPageIfNeeded(tile.RemoteID);
                }
                else
                {
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    data["service"] = tile.Service;
                    data["pageKey"] = tile.PageKey;
                    data["title"] = tile.Title;
                    App.NavigateToPage(typeof(Fenvodex.Views.AccountSectionListPage), data);
                }
            }
        }

        private void SignOutButton_Click(object sender, RoutedEventArgs e)
        {
            Service serviceModel = User.Current.FindService(_service);
            if (serviceModel != null)
            {
                // The display name is found in two steps: SocialServices gives the service's
                // displayNameKey, with an empty default, and DynamicStrings turns that key into
                // text.
                dynamic displayName = DynamicStrings.Instance.Get(SocialServices.Instance.Get(_service, "displayNameKey", "").ToString());
                MessageDialog dialog = new MessageDialog(
                    string.Format(ClientStrings.Instance.Get("confirm_sign_out_msg_format"), displayName),
                    string.Format(ClientStrings.Instance.Get("confirm_sign_out_title_format"), displayName));
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
                // Only the sign-out command has a handler, and it receives the service key as its
                // Id; cancel just closes the dialog.
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("SIGN_OUT_LINK"), CommandInvokedHandler_SignOut, _service));
                Fenvodex.Device.DialogManager.Show(dialog, false);
            }
        }

        /// <summary>
        /// This locks the list and shows the spinner; the outcome arrives through the
        /// RemoveServiceSuccess or RemoveServiceFailure events, not from this await.
        /// </summary>
        private async void CommandInvokedHandler_SignOut(IUICommand command)
        {
            LoadingPanel.Visibility = Visibility.Visible;
            LoadingProgressRing.IsActive = true;
            SectionList.IsHitTestVisible = false;
            await User.Current.RemoveService(command.Id.ToString());
        }

        private void Current_RemoveServiceSuccess(object sender, EventArgs e)
        {
            GoBack();
        }

        private void Current_RemoveServiceFailure(object sender, UserFailureEventArgs e)
        {
            // Undoes the lock set in CommandInvokedHandler_SignOut so the page is usable again.
            LoadingPanel.Visibility = Visibility.Collapsed;
            LoadingProgressRing.IsActive = false;
            SectionList.IsHitTestVisible = true;
            string errMsg = ClientStrings.Instance.Get("generic_login_err_msg");
            // The message is chosen in order: a mapped code whose localized string is non-empty,
            // then the server's ErrorMessage, then the generic text. Code "1103" gives
            // generic_login_err_msg; an unmapped code that carries the message "Expired" shows
            // "Expired".
            if (!String.IsNullOrEmpty(e.ErrorCode) &&
                AccountSectionListPage.RemoveServiceErrorCodeToMessage.ContainsKey(e.ErrorCode) &&
                !String.IsNullOrEmpty(ClientStrings.Instance.Get(AccountSectionListPage.RemoveServiceErrorCodeToMessage[e.ErrorCode])))
            {
                errMsg = ClientStrings.Instance.Get(AccountSectionListPage.RemoveServiceErrorCodeToMessage[e.ErrorCode]);
            }
            else if (!String.IsNullOrEmpty(e.ErrorMessage))
            {
                errMsg = e.ErrorMessage;
            }
            MessageDialog dialog = new MessageDialog(errMsg);
            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
            Fenvodex.Device.DialogManager.Show(dialog, false);
        }
    }
}
