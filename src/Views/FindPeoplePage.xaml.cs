/*
 * Hosts a pivot with one tab per people-finding service and remembers which tab was selected.
 * Loaded attaches the NavigationHelper LoadState/SaveState handlers and builds the tabs, and
 * Unloaded detaches those handlers. The shared field _pivotSelectedIndex carries the selected tab
 * between the TabBar, the saved page state and the rebuilt pivot. Each FindPeopleView reports
 * itself through its Loaded and Unloaded events so that only the view for the visible tab shows
 * images. Invite clicks open an email/SMS menu for contacts and a shared PhoneInviteFlyout for
 * other services, and a back press collapses that flyout first when it is open.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel.Email;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Common;
using Fenvodex.Controls;
using Fenvodex.Models;
using Fenvodex.Static;
using Fenvodex.Strings;

namespace Fenvodex.Views
{
    /// <summary>
    /// Advanced page for finding friends to follow
    /// </summary>
    public sealed partial class FindPeoplePage : Fenvodex.Common.BasePage
    {
        /// <summary>
        /// Starts empty in the constructor and is filled once by UpdatePivots, so its order fixes
        /// each tab's index.
        /// </summary>
        public ObservableCollection<FindPeoplePagePivot> Pivots { get; private set; }

        /// <summary>
        /// Key under which the selected tab index is stored in the NavigationHelper page state.
        /// </summary>
        private const string kPageStatePivotSelectedIndex = "PivotSelectedIndex";

        /// <summary>
        /// True while the LoadState/SaveState handlers are attached; it stops a repeated Loaded
        /// from attaching them twice or Unloaded from detaching handlers that were never added.
        /// </summary>
        private bool _eventsRegistered;
        /// <summary>
        /// Index of the selected tab; TabBar_SelectionChanged updates it, SaveState stores it,
        /// LoadState restores it and UpdatePivots applies it.
        /// </summary>
        private int _pivotSelectedIndex = 0;
        /// <summary>
        /// Each of these three view fields holds the FindPeopleView for one service while that view
        /// is loaded, and is null otherwise.
        /// </summary>
        private FindPeopleView _fenvodexView;
        private FindPeopleView _weiboView;
        private FindPeopleView _contactsView;

        // underlying event registration
        private void RegisterInstanceEvents()
        {
            if (!_eventsRegistered)
            {
                _eventsRegistered = true;

                NavigationHelper.LoadState += NavigationHelper_LoadState;
                NavigationHelper.SaveState += NavigationHelper_SaveState;
            }
        }

        private void UnregisterInstanceEvents()
        {
            if (_eventsRegistered)
            {
                _eventsRegistered = false;

                NavigationHelper.LoadState -= NavigationHelper_LoadState;
                NavigationHelper.SaveState -= NavigationHelper_SaveState;
            }
        }

        #region Page lifecycle

        public FindPeoplePage()
        {
            Pivots = new ObservableCollection<FindPeoplePagePivot>();
            InitializeComponent();
            Loaded += FindPeoplePage_Loaded;
            Unloaded += FindPeoplePage_Unloaded;
        }

        #endregion


        private void FindPeoplePage_Loaded(object sender, RoutedEventArgs e)
        {
            RegisterInstanceEvents();
            UpdatePivots();
        }

        private void FindPeoplePage_Unloaded(object sender, RoutedEventArgs e)
        {
            UnregisterInstanceEvents();
        }

        #region Pivots

        private void UpdatePivots()
        {
            // Building only when the collection is empty lets the page load again without
            // duplicating tabs; the order of the adds gives fenvodex index 0, weibo 1 and contacts
            // 2.
            if (Pivots.Count == 0)
            {
                Pivots.Add(new FindPeoplePagePivot {
                    Service = "fenvodex"
                });
                
                Pivots.Add(new FindPeoplePagePivot {
                    Service = "weibo"
                });

                Pivots.Add(new FindPeoplePagePivot
                {
                    Service = "contacts"
                });
           
                // Applied after the three items exist, so an index from 0 to 2 can select a tab.
                TabBar.SelectedIndex = _pivotSelectedIndex;
            }
        }

        #endregion

        #region Page state management

        // Called when page's state needs saving.
        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // Stores the current tab so a later LoadState can restore it.
            e.PageState.Add(kPageStatePivotSelectedIndex, _pivotSelectedIndex);
        }

        // Called when page's state needs loading.
        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            if (e.PageState != null && e.PageState.ContainsKey(kPageStatePivotSelectedIndex))
            {
                // The cast to int matches the int value written by SaveState under the same key.
                _pivotSelectedIndex = (int)e.PageState[kPageStatePivotSelectedIndex];
            }
        }

        #endregion

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);

            // If we are navigating back, purge the frame's page cache
            // as it's pretty likely we won't need this page again.
            if (e != null && e.NavigationMode == NavigationMode.Back && Parent != null)
            {
                // Dropping the frame's CacheSize to zero and then restoring it makes the Frame
                // evict its cached pages while keeping the configured size for later navigations.
                var frame = (Frame)Parent;
                var cacheSize = frame.CacheSize;
                frame.CacheSize = 0;
                frame.CacheSize = cacheSize;
            }
        }

        private void TabBar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the field in step with the TabBar so SaveState always records the tab the user
            // last chose.
            _pivotSelectedIndex = TabBar.SelectedIndex;
        }

        /// <summary>
        /// Ensure that only the currently-visible pivot content is showing its images.
        /// </summary>
        private void ShowImagesOnlyForCurrentPage()
        {
            // Each loaded view is told to show images only when its service matches the selected
            // pivot's; for example, with the weibo tab selected, the weibo view gets true and the
            // fenvodex and contacts views get false.
            var currentPivot = ContentPivot.SelectedItem as FindPeoplePagePivot;
            if(_fenvodexView != null)
                _fenvodexView.SetShouldShowImages(String.Equals(currentPivot.Service,"fenvodex"), true);

            if (_weiboView != null)
                _weiboView.SetShouldShowImages(String.Equals(currentPivot.Service, "weibo"), true);
            if(_contactsView != null)
                _contactsView.SetShouldShowImages(String.Equals(currentPivot.Service, "contacts"), true);
        }

        private void FindPeopleView_Loaded(object sender, RoutedEventArgs e)
        {
            // Records which view instance belongs to which service so ShowImagesOnlyForCurrentPage
            // can reach it; a view with an empty or unknown service is ignored.
            var view = sender as FindPeopleView;
            if (view != null)
            {
                if (!String.IsNullOrEmpty(view.Service))
                {
                    switch (view.Service)
                    {
                        case "fenvodex":
                            _fenvodexView = view;
                            break;
                        case "weibo":
                            _weiboView = view;
                            break;
                        case "contacts":
                            _contactsView = view;
                            break;
                    } 
                }
            }
        }

        private void FindPeopleView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clears the matching reference so image updates skip a view that is no longer loaded.
            var view = sender as FindPeopleView;
            if (view != null)
            {
                if (!String.IsNullOrEmpty(view.Service))
                {
                    switch (view.Service)
                    {
                        case "fenvodex":
                            _fenvodexView = null;
                            break;
                        case "weibo":
                            _weiboView = null;
                            break;
                        case "contacts":
                            _contactsView = null;
                            break;
                    } 
                }
            }
        }

        private void ContentPivot_PivotItemLoading(Pivot sender, PivotItemEventArgs args)
        {
            // Re-evaluates image visibility whenever a pivot item starts loading, so a newly shown
            // tab displays its images and the others hide theirs.
            ShowImagesOnlyForCurrentPage();
        }

        #region DHARMA management

        protected override bool CanGoBack()
        {
            // While the invite flyout is open, back is reported as available so the back press can
            // be used to close the flyout.
            if (PhoneInviteFlyout.IsInstanceExpandedOnAncestor(this))
            {
                return true;
            }

            return base.CanGoBack();
        }

        protected override void GoBack()
        {
            // An open flyout takes the back action: it collapses and the page stays put.
            if (PhoneInviteFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneInviteFlyout.Instance.Collapse(450);
                return;
            }
            base.GoBack();
        }

        #endregion

        private async void InviteButton_Click(object sender, EventArgs e)
        {
            // The sender is expected to be the FindPeopleView whose invite button was pressed; its
            // ParentPivot's service chooses between the menu and the flyout.
            var view = sender as FindPeopleView;

            if (string.Equals(view.ParentPivot.Service, "contacts"))
            {
                var anchor = (FrameworkElement)sender;
                // The view's top-left corner is mapped to window coordinates and joined with its
                // rendered size, giving the rectangle the popup menu is placed beside.
                GeneralTransform t = anchor.TransformToVisual(null);
                Point corner = t.TransformPoint(new Windows.Foundation.Point());
                var invokeRect = new Rect(corner, new Size(anchor.ActualWidth, anchor.ActualHeight));

                var inviteContextMenu = new PopupMenu();
                // The email option opens the system mail composer with a localized subject and
                // body; nothing is sent until the user sends it.
                inviteContextMenu.Commands.Add(
                    new UICommand(ClientStrings.Instance.Get("invite_through_email"),
                    async (command) =>
                    {
                        EmailMessage message = new EmailMessage();
                        message.Subject = ClientStrings.Instance.Get("follow_invite_email_subject");
                        message.Body = ClientStrings.Instance.Get("follow_invite_email_body_html");

                        await EmailManager.ShowComposeNewEmailAsync(message);
                    })
                );
                // The message option opens the system SMS composer with a localized invite text.
                inviteContextMenu.Commands.Add(
                    new UICommand(ClientStrings.Instance.Get("invite_through_message"),
                    async (command) =>
                    {
                        var message = new Windows.ApplicationModel.Chat.ChatMessage();
                        message.Body = ClientStrings.Instance.Get("follow_invite_social_message");

                        await Windows.ApplicationModel.Chat.ChatMessageManager.ShowComposeSmsMessageAsync(message);
                    })
                );
                // Shows the menu next to the view; choosing a command runs its async handler, and
                // dismissing the menu runs nothing.
                await inviteContextMenu.ShowForSelectionAsync(invokeRect);
            }
            else {
                // The shared flyout is expanded over AbsoluteCanvas, then told which service the
                // invite is for.
                PhoneInviteFlyout.Instance.ExpandOnParent(AbsoluteCanvas);
                PhoneInviteFlyout.Instance.Update(view.ParentPivot.Service);
            }
        }
    }

    /// <summary>
    /// Pivot object for FindPeoplePage. Each Pivot corresponds to one service's content.
    /// </summary>
    public class FindPeoplePagePivot : Fenvodex.Models.BaseModel
    {
        private string _service;
        public string Service
        {
            get { return _service; }
            set
            {
                // Assigning the current value again raises nothing; a real change raises
                // TabBarImageUri, whose value is derived from _service.
                if (_service != value)
                {
                    _service = value;
                    NotifyPropertyChanged("TabBarImageUri");
                }
            }
        }

        /// <summary>
        /// For fenvodex, return localized "Staff Picks", for contacts return localized "Results From Your Address Book", for others, return localized "Your {Service} Results" (eg, "Your Facebook Results")
        /// </summary>
        public string DefaultGroupTitle
        {
            get {
                // Social networks share one format string: the service's displayNameKey (empty
                // string by default) is looked up in SocialServices, resolved through
                // DynamicStrings and inserted into the header format. Any unlisted service returns
                // null.
                switch (_service)
                {
                    case "fenvodex":
                        return ClientStrings.Instance.Get("find_friends_staff_picks_header");

                    case "facebook":
                    case "twitter":
                    case "googleplus":
                    case "weibo":
                        var displayName = Static.SocialServices.Instance.Get(_service, "displayNameKey","");
                        return String.Format(ClientStrings.Instance.Get("find_friends_social_network_results_header_format"),DynamicStrings.Instance.Get(displayName.ToString()));
                    case "contacts":
                        return ClientStrings.Instance.Get("find_friends_address_book_results_header");
                }
                return null;
            }
        }


        /// <summary>
        /// URI of the appropriate icon to be shown on the TabBar for this pivot's content
        /// </summary>
        public Uri TabBarImageUri
        {
            get {
                // Each known service maps to a packaged image through an ms-appx URI; any other
                // service, including null, returns null.
                switch (_service)
                {
                    case "fenvodex":
                        return new Uri("ms-appx:///Assets/find_friends_fenvodex.png");
                    case "facebook":
                        return new Uri("ms-appx:///Assets/find_friends_fb.png");
                    case "twitter":
                        return new Uri("ms-appx:///Assets/find_friends_twitter.png");
                    case "googleplus":
                        return new Uri("ms-appx:///Assets/find_friends_google.png");
                    case "contacts":
                        return new Uri("ms-appx:///Assets/find_friends_contacts.png");
                    case "weibo":
                        return new Uri("ms-appx:///Assets/find_friends_weibo.png");
                }
                return null;
            }
        }
    }
}
