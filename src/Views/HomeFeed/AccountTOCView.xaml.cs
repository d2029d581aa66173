/*
 * Shows the user's services as two grouped tile lists, connected accounts and services that can
 * still be added, and keeps them in step with the current user. Loaded builds the list and
 * subscribes to User.Current.UserInfoUpdate, and Unloaded removes that handler. Each update builds
 * fresh groups and merges them into the existing Groups collection in place, rather than replacing
 * it. While the user has no services, a loading or failure panel is shown instead. Clicking a tile
 * opens the account's sections for a connected service, or the login page for one that is not
 * connected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Models;
using Newtonsoft.Json.Linq;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class AccountTOCView : Fenvodex.Controls.FenvodexImageParent
    {
        /// <summary>
        /// Keeps the same instance for the view's lifetime; UpdateAccounts only changes its
        /// contents.
        /// </summary>
        public ObservableCollection<AccountTOCTileGroup> Groups { get; private set; }

        public AccountTOCView()
        {
            // Assigned before InitializeComponent, so the collection already exists while the
            // markup loads.
            Groups = new ObservableCollection<AccountTOCTileGroup>();
            this.InitializeComponent();
            this.Loaded += AccountTOCView_Loaded;
            this.Unloaded += AccountTOCView_Unloaded;
        }

        private void AccountTOCView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateAccounts();
            // Subscribes after the first build; the matching removal in Unloaded stops the shared
            // user object from reaching this view once it is unloaded.
            User.Current.UserInfoUpdate += Current_UserInfoUpdate;
        }

        private void AccountTOCView_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserInfoUpdate -= Current_UserInfoUpdate;
        }

        private void Current_UserInfoUpdate(object sender, EventArgs e)
        {
            UpdateAccounts();
        }

        private void UpdateAccounts()
        {
            if (User.Current.Services != null)
            {
                var groups = new List<AccountTOCTileGroup>();
                // Both groups are added later even when they have no tiles, so the result always
                // has exactly two groups.
                var socialServices = new AccountTOCTileGroup { DisplayTitle = ClientStrings.Instance.Get("add_more_category_social") };
                var magazineServices = new AccountTOCTileGroup { DisplayTitle = ClientStrings.Instance.Get("add_account_section_title") };
                var sortedServices = SocialServices.Instance.ServicesList;
                if (sortedServices != null)
                {
                    foreach (var currentServiceID in sortedServices)
                    {
                        var currentService = User.Current.FindService(currentServiceID);
                        var titleForService = SocialServices.Instance.Get(currentServiceID, "displayNameKey", "").ToString();
                        // True when the user already has an account for this service; such tiles
                        // go to the first group, the rest to the second.
                        var feedbridgeService = currentService != null;
                        // A service is shown only if it is not "fenvodex", has a display name key,
                        // and is either connected or allows sign-in. When the "showSignIn" entry
                        // is missing, the default is true, except for "googlereader", whose
                        // default is the negation of the GoogleReaderDisabled setting. For
                        // example, an unconnected "googlereader" with no showSignIn entry is
                        // hidden while GoogleReaderDisabled is true.
                        var normalService = !string.Equals(currentServiceID, "fenvodex");
                        normalService = normalService && String.IsNullOrEmpty(titleForService) == false;
                        normalService = normalService & (feedbridgeService || (bool)SocialServices.Instance.Get(currentServiceID, "showSignIn", String.Equals(currentServiceID, "googlereader") ? (bool)AppConfig.Instance.Get("GoogleReaderDisabled") == false : true));
                        if (normalService)
                        {
                            // A connected tile shows the account name and its profile image, or
                            // the default profile image when it has none, and is rounded. An
                            // unconnected tile shows the service's 64px icon and no description.
                            var service = new AccountTOCTile
                            {
                                DisplayTitle = DynamicStrings.Instance.Get(SocialServices.Instance.Get(currentServiceID, "displayNameKey", "").ToString()),
                                DisplayDescription = feedbridgeService ? currentService.name : "",
                                DisplayImageUri = feedbridgeService ? (currentService.profileImage == null ? ConvertUtils.UriFromString(BaseImageTile.DefaultProfileDisplayImage) : currentService.profileImage.DisplayUri) : ConvertUtils.UriFromString(SocialServices.Instance.Get(currentServiceID, "icon64URL", "").ToString()),
                                IsRounded = feedbridgeService,
                                Service = currentServiceID
                            };
                            if (feedbridgeService)
                                socialServices.Tiles.Add(service);
                            else
                                magazineServices.Tiles.Add(service);
                        }
                    }
                }
                groups.Add(socialServices);
                groups.Add(magazineServices);

                // Merges by index: new groups and tiles beyond the existing count are appended,
                // and tiles at existing indexes are overwritten field by field. The bound list
                // therefore sees edits and appends rather than one full reset.
                for(int headerIndex = 0; headerIndex < groups.Count; headerIndex++)
                {
                    var newGroup = groups[headerIndex];
                    if (headerIndex >= Groups.Count)
                        Groups.Add(newGroup);
                    else
                    {
                        var existingGroup = Groups[headerIndex];
                        existingGroup.DisplayTitle = newGroup.DisplayTitle;
                        for (int tileIndex = 0; tileIndex < newGroup.Tiles.Count; tileIndex++)
                        {
                            if (tileIndex >= existingGroup.Tiles.Count)
                                existingGroup.Tiles.Add(newGroup.Tiles[tileIndex]);
                            else
                            {
                                existingGroup.Tiles[tileIndex].DisplayTitle = newGroup.Tiles[tileIndex].DisplayTitle;
                                existingGroup.Tiles[tileIndex].DisplayDescription = newGroup.Tiles[tileIndex].DisplayDescription;
                                existingGroup.Tiles[tileIndex].DisplayImageUri = newGroup.Tiles[tileIndex].DisplayImageUri;
                                existingGroup.Tiles[tileIndex].IsRounded = newGroup.Tiles[tileIndex].IsRounded;
                                existingGroup.Tiles[tileIndex].Service = newGroup.Tiles[tileIndex].Service;
                            }
                        }

                        // Removes surplus tiles from the end. For example, with 5 existing tiles
                        // and 3 new ones, the loop runs for 4 and 3, removing index 3 twice and
                        // leaving 3 tiles.
                        for (int extraHeadersIndex = existingGroup.Tiles.Count - 1; extraHeadersIndex >= newGroup.Tiles.Count; extraHeadersIndex--)
                            existingGroup.Tiles.RemoveAt(newGroup.Tiles.Count);
                    }
                }

                // Trims surplus groups the same way, leaving Groups with as many entries as
                // groups.
                for (int extraGroupsIndex = Groups.Count - 1; extraGroupsIndex >= groups.Count; extraGroupsIndex--)
                    Groups.RemoveAt(groups.Count);

                SetLoadingUIState(false);
            }
            else
            {
                // No services yet: shows the spinner if a load is running, otherwise the failure
                // panel.
                if (User.Current.IsLoadingUserInfo)
                    SetLoadingUIState(true);
                else
                    SetLoadingUIState(false, true);
            }
        }

        /// <summary>
        /// Shows the spinner right away, then reloads user info with Load(false).
        /// </summary>
        private async void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            SetLoadingUIState(true);
            await User.Current.Load(false);
        }

        private void AccountList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The as-cast yields null for anything that is not a tile, and such clicks are
            // ignored.
            var clickedObject = e.ClickedItem as AccountTOCTile;
            if(clickedObject != null && String.IsNullOrEmpty(clickedObject.Service) == false)
            {
                // A connected service opens its section list, using its service id, page key and
                // the tile's title. Otherwise the login page opens in "connect" mode for that
                // service id.
                var service = User.Current.FindService(clickedObject.Service);
                if (service != null)
                {
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters["service"] = service.service;
                    parameters["pageKey"] = service.subsectionPageKey;
                    parameters["title"] = clickedObject.DisplayTitle;
                    App.NavigateToPageIfNeeded(typeof(AccountSectionListPage), parameters);
                }
                else
                {
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters["service"] = clickedObject.Service;
                    parameters["type"] = "connect";
                    App.NavigateToPageIfNeeded(typeof(ServiceLoginPage), parameters);
                }
            }
        }

        /// <summary>
        /// Exactly one of the list, loading panel and failure panel is visible, and the ring spins
        /// only while loading. fetchFailed has no effect when isLoading is true.
        /// </summary>
        private void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
        {
            if(isLoading)
            {
                AccountList.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                LoadingPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = true;
            }
            else if (fetchFailed)
            {
                LoadingPanel.Visibility = AccountList.Visibility = Visibility.Collapsed;
                FetchFailedPanel.Visibility = Visibility.Visible;
                LoadingProgressRing.IsActive = false;
            }
            else
            {
                AccountList.Visibility = Visibility.Visible;
                LoadingPanel.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
                LoadingProgressRing.IsActive = false;
            }
        }
    }
}
