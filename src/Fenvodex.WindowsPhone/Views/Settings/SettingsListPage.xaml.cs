namespace Fenvodex.Views
{
    using Fenvodex.Common;
    using Fenvodex.Device;
    using Fenvodex.Models;
    using User = Fenvodex.Models.User;
    using Fenvodex.Static;
    using Fenvodex.Strings;
    using Fenvodex.Views.Settings;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Windows.System;
    using Windows.UI.Popups;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;

#pragma warning disable 108

    /// <summary>
    /// One row of the settings list. Handler uses the UICommandInvokedHandler signature so the same
    /// lambdas could serve as dialog or menu commands.
    /// </summary>
    public class SettingsOption
    {
        public string Label { get; set; }
        public UICommandInvokedHandler Handler { get; set; }
    }

    public sealed partial class SettingsListPage : Page
    {
        private NavigationHelper navigationHelper;

        public ObservableCollection<SettingsOption> Settings { get; set; }

        public SettingsListPage()
        {
            // Settings has no change notification, so it and DataContext are set before
            // InitializeComponent and the bindings see the filled list on first evaluation.
            this.Settings = new ObservableCollection<SettingsOption>(GetSettings());
            this.DataContext = this;

            this.InitializeComponent();

            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
            this.navigationHelper.SaveState += this.NavigationHelper_SaveState;
        }

        /// <summary>
        /// Built from login state at call time and not refreshed afterwards. Order is edit profile,
        /// sign out, about, help, with the first two only when logged in.
        /// </summary>
        public static List<SettingsOption> GetSettings()
        {
            List<SettingsOption> result = new List<SettingsOption>();
            bool loggedIn = User.Current.IsLoggedIn;

            if (loggedIn)
            {
                result.Add(new SettingsOption()
                {
                    Label = ClientStrings.Instance.Get("edit_profile"),
                    Handler = (uiCommand) =>
                    {
                        ShowSettingDetail(typeof(AccountSettingsControl));
                    }
                });
            }

            // Sign-out is offered only on phone, and only when logged in.
            if (loggedIn && DeviceInfo.IsPhone)
            {
                result.Add(new SettingsOption()
                {
                    Label = ClientStrings.Instance.Get("sign_out"),
                    Handler = (uiCommand) =>
                    {
                        MessageDialog dialog = new MessageDialog(
                            ClientStrings.Instance.Get("confirm_sign_out_msg_fenvodex"), 
                            string.Format(ClientStrings.Instance.Get("confirm_sign_out_title_format"), DynamicStrings.Instance.Get("FenvodexDisplayName")));

                        // Insertion order sets the indices used below: 0 is Cancel, 1 is sign out.
                        dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
                        dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("sign_out"), async (IUICommand) => 
                        {
                            await App.LogoutUser();
                        }));

                        // Escape/back invokes Cancel and Enter invokes sign out.
                        dialog.CancelCommandIndex = 0;
                        dialog.DefaultCommandIndex = 1;

                        DialogManager.Show(dialog, false);
                    }
                });
            }

            result.Add(new SettingsOption()
            {
                Label = ClientStrings.Instance.Get("settings_about_title"),
                Handler = (uiCommand) =>
                {
                    ShowSettingDetail(typeof(AboutControl));
                }
            });

            result.Add(new SettingsOption()
            {
                Label = ClientStrings.Instance.Get("settings_help_title"),
                Handler = async (uiCommand) =>
                {
                    // The configured value must be an absolute URI string or the Uri constructor
                    // throws. The literal is used when the key has no value.
                    Uri helpUrl = new Uri((string)AppConfig.Instance.Get("HelpURLString", "http://support.example/help"));
                    bool success = await Launcher.LaunchUriAsync(helpUrl);
                }
            });

            return result;
        }

        /// <summary>
        /// On phone, the detail page receives the type as a string via Type.ToString, which is
        /// namespace-qualified without the assembly. SettingsDetailPage turns it back into a type
        /// with Type.GetType. Elsewhere the flyout receives the Type directly.
        /// </summary>
        public static void ShowSettingDetail(Type detailControlType)
        {
            if (DeviceInfo.IsPhone)
            {
                App.NavigateToPage(typeof(SettingsDetailPage), detailControlType.ToString(), false);
            }
            else
            {
                SettingsDetailFlyout detailFlyout = new SettingsDetailFlyout(detailControlType);
                detailFlyout.Show();
            }
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            SettingsOption option = e.ClickedItem as SettingsOption;
            if (option != null && option.Handler != null)
            {
                // A fresh UICommand is passed because none of the handlers built in GetSettings
                // read the argument.
                option.Handler(new UICommand());
            }
        }

        ///// <summary>
        ///// Gets the <see cref="NavigationHelper"/> associated with this <see cref="Page"/>.
        ///// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        /// <summary>
        /// Populates the page with content passed during navigation.  Any saved state is also
        /// provided when recreating a page from a prior session.
        /// </summary>
        /// <param name="sender">
        /// The source of the event; typically <see cref="NavigationHelper"/>
        /// </param>
        /// <param name="e">Event data that provides both the navigation parameter passed to
        /// <see cref="Frame.Navigate(Type, Object)"/> when this page was initially requested and
        /// a dictionary of state preserved by this page during an earlier
        /// session.  The state will be null the first time a page is visited.</param>
        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
        }

        /// <summary>
        /// Preserves state associated with this page in case the application is suspended or the
        /// page is discarded from the navigation cache.  Values must conform to the serialization
        /// requirements of <see cref="SuspensionManager.SessionState"/>.
        /// </summary>
        /// <param name="sender">The source of the event; typically <see cref="NavigationHelper"/></param>
        /// <param name="e">Event data that provides an empty dictionary to be populated with
        /// serializable state.</param>
        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
        }

        #region NavigationHelper registration

        /// The methods provided in this section are simply used to allow
        /// NavigationHelper to respond to the page's navigation methods.
        /// 
        /// Page specific logic should be placed in event handlers for the  
        /// <see cref="NavigationHelper.LoadState"/>
        /// and <see cref="NavigationHelper.SaveState"/>.
        /// The navigation parameter is available in the LoadState method 
        /// in addition to page state preserved during an earlier session.

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedFrom(e);
        }

        #endregion

    }

#pragma warning restore 108
}
