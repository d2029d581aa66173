/*
 * Lets the user pick a magazine and optional sharing services, type a comment, and flip the
 * current item into that magazine, all from one lazily created shared flyout. The user's own,
 * contributor and offered default magazines, plus the shareable services, are rebuilt into fresh
 * lists and merged in place into the bound Magazines and Services collections. While a flip runs,
 * those rebuilt lists are parked in the pending fields and applied on the next Expanding.
 * Expanding hooks keyboard handling, clears the comment and resets the selection, and Collapsing
 * unhooks it. Once collapsed, the shared instance is discarded so the next access builds a new
 * one. Update must have set an item before the add button is pressed, or no share is sent.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Views
{
    public partial class PhoneFlipFlyout : PhoneFlyout
    {
        /// <summary>
        /// Cleared by ResetInstance after each collapse, so the next read of Instance builds a new
        /// flyout with fresh collections and event wiring.
        /// </summary>
        private static PhoneFlipFlyout _instance;
        /// <summary>
        /// Creates the flyout on first read, with respectVisibleBounds false, and returns the same
        /// object until ResetInstance clears it.
        /// </summary>
        public static PhoneFlipFlyout Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = new PhoneFlipFlyout(false);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Reads the field directly instead of going through Instance, so asking does not construct
        /// a flyout; it returns false when none exists.
        /// </summary>
        public static bool IsInstanceExpandedOnAncestor(FrameworkElement ancestor)
        {
            if (_instance == null)
            {
                return false;
            }
            return _instance.IsExpandedOnAncestor(ancestor);
        }

        /// <summary>
        /// Detaches the current flyout from its parent, drops the reference and forces a
        /// collection; the Collapsed handler calls this, so every flyout is used for one open and
        /// close only.
        /// </summary>
        public static void ResetInstance()
        {
            if (_instance != null)
            {
                _instance.RemoveFromParent();
            }
            _instance = null;
            App.ForceGC();
        }

        /// <summary>
        /// Observable lists for the magazine and service rows; the update methods edit them by
        /// index instead of replacing them, so rows at matching positions keep their objects.
        /// </summary>
        public ObservableCollection<PhoneFlyoutMagazine> Magazines { get; set; }
        public ObservableCollection<PhoneFlyoutService> Services { get; set; }
        /// <summary>
        /// The item to flip, set only through Update; when it is null the add button skips the
        /// share entirely.
        /// </summary>
        private Item Item { get; set; }
        /// <summary>
        /// Captured when add is pressed and read again in OnFlipSuccess after several awaits, so a
        /// selection change in between does not alter which magazine gets refreshed and reported.
        /// </summary>
        private PhoneFlyoutMagazine selectedMagazine;
        /// <summary>
        /// Set from the add press until the success or failure handler; while true, user data
        /// updates are parked in the pending fields and the input controls ignore hits.
        /// </summary>
        private bool flipInProgress = false;

        /// <summary>
        /// Latest rebuilt lists that arrived during a flip, applied on the next Expanding; null
        /// means nothing is waiting.
        /// </summary>
        private ObservableCollection<PhoneFlyoutMagazine> pendingMagazines = null;
        private ObservableCollection<PhoneFlyoutService> pendingServices = null;

        /// <summary>
        /// Private, so only Instance creates flyouts; user update subscriptions wait for
        /// AfterLoaded and are removed on Unloaded, so the user object holds this flyout only while
        /// it is loaded.
        /// </summary>
        private PhoneFlipFlyout(bool respectVisibleBounds)
        {
            Magazines = new ObservableCollection<PhoneFlyoutMagazine>();
            Services = new ObservableCollection<PhoneFlyoutService>();
            RespectVisibleBounds = respectVisibleBounds;
            InitializeComponent();
            AfterLoaded += PhoneFlipFlyout_AfterLoaded;
            Unloaded += PhoneFlipFlyout_Unloaded;
            Expanding += PhoneFlipFlyout_Expanding;
            Collapsing += PhoneFlipFlyout_Collapsing;
            Collapsed += PhoneFlipFlyout_Collapsed;
        }

        /// <summary>
        /// Only stores the item; the magazine and service lists are not touched here.
        /// </summary>
        public void Update(Item item)
        {
            Item = item;
        }

        /// <summary>
        /// Fills both lists from the current user state once, then subscribes so later changes
        /// refresh them.
        /// </summary>
        private void PhoneFlipFlyout_AfterLoaded(object sender, RoutedEventArgs e)
        {
            UpdateUserInfo();
            User.Current.UserInfoUpdate += Current_UserInfoUpdate;
            User.Current.UserMagazineUpdate += Current_UserMagazineUpdate;
        }

        private void PhoneFlipFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            User.Current.UserInfoUpdate -= Current_UserInfoUpdate;
            User.Current.UserMagazineUpdate -= Current_UserMagazineUpdate;
        }

        /// <summary>
        /// An info update refreshes only the services; magazines follow their own update event.
        /// </summary>
        private void Current_UserInfoUpdate(object sender, EventArgs e)
        {
            UpdateUserServices();
        }

        private void Current_UserMagazineUpdate(object sender, EventArgs e)
        {
            UpdateUserMagazines();
        }

        /// <summary>
        /// Shifts rootGrid up by the keyboard's occluded height, but only while this flyout is open
        /// and the create flyout is not; a keyboard covering 300 pixels gives TranslateY -300,
        /// lifting the content above it.
        /// </summary>
        private void onKeyboardShow(InputPane s, InputPaneVisibilityEventArgs args)
        {
            if (IsExpanded && !PhoneCreateFlyout.Instance.IsExpanded)
            {
                var translateTransform = new CompositeTransform {TranslateY = -args.OccludedRect.Height};
                rootGrid.RenderTransform = translateTransform;
            }
            SetBackdropClickable(false); // always make the backdrop unclickable when keyboard is visible
        }

        /// <summary>
        /// Drops the shift and lets backdrop taps through again, undoing both effects of
        /// onKeyboardShow.
        /// </summary>
        private void onKeyboardHide(InputPane s, InputPaneVisibilityEventArgs args)
        {
            rootGrid.RenderTransform = null;
            SetBackdropClickable(true);
        }

        /// <summary>
        /// Keyboard handlers live only while the flyout is open and are removed in Collapsing; a
        /// shift left over from a previous keyboard is cleared before the flyout shows.
        /// </summary>
        private void PhoneFlipFlyout_Expanding(object sender, EventArgs e)
        {
            var inputPane = InputPane.GetForCurrentView();
            inputPane.Showing += onKeyboardShow;

            inputPane = InputPane.GetForCurrentView();
            inputPane.Hiding += onKeyboardHide;

            rootGrid.RenderTransform = null;

            // Only one of the two flyouts stays open; the create flyout is hidden at once and then
            // collapsed.
            if (PhoneCreateFlyout.Instance.IsExpanded)
            {
                PhoneCreateFlyout.Instance.Visibility = Visibility.Collapsed;
                PhoneCreateFlyout.Instance.Collapse();
            }

            CommentBox.Text = string.Empty;
            // Re-enables input in case a previous flip left the flag set.
            SetFlipProgressState(false);

            // Parked lists are applied before the resets below, so selection and service state are
            // reset on the newest data.
            if (pendingMagazines != null)
            {
                UpdateUserMagazinesInternal(pendingMagazines);
            }
            if (pendingServices != null)
            {
                UpdateUserServicesInternal(pendingServices);
            }
            // The first magazine is selected and every service starts unselected on each open.
            ResetMagazines();
            ResetServices();
        }

        /// <summary>
        /// Mirrors the subscriptions made in Expanding, so a closed flyout no longer reacts to the
        /// keyboard.
        /// </summary>
        private void PhoneFlipFlyout_Collapsing(object sender, EventArgs e)
        {
            var inputPane = InputPane.GetForCurrentView();
            inputPane.Showing -= onKeyboardShow;

            inputPane = InputPane.GetForCurrentView();
            inputPane.Hiding -= onKeyboardHide;

            // Moves focus onto the magazine list, off any control such as the comment box, as the
            // flyout closes.
            MagazinesList.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// A fully collapsed flyout is discarded; the next Instance read creates a new one.
        /// </summary>
        private void PhoneFlipFlyout_Collapsed(object sender, EventArgs e)
        {
            ResetInstance();
        }

        private void ResetServices()
        {
            for (int i = 0; i < Services.Count; ++i)
            {
                Services[i].IsSelected = false;
            }
        }

        /// <summary>
        /// Does nothing when the list is empty; otherwise selects the first row if it can be
        /// selected and scrolls back to the top.
        /// </summary>
        private void ResetMagazines()
        {
            if (MagazinesList.Items.Count > 0)
            {
                try
                {
                    // Every real magazine is built selectable and the create entry is appended
                    // last, so the first row is unselectable only when the create entry is alone;
                    // then nothing is selected, services are hidden and the add button is dimmed.
                    if (Magazines[0].IsSelectable)
                    {
                        MagazinesList.SelectedIndex = 0;
                        AddButton.Foreground = (Brush)Application.Current.Resources["ApplicationPrimaryForegroundThemeBrush"];
                    }
                    else
                    {
                        MagazinesList.SelectedIndex = -1;
                        ServicesList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                        AddButton.Foreground = (Brush)Application.Current.Resources["ApplicationSecondaryForegroundThemeBrush"];
                    }

                    MagazinesList.ScrollIntoView(MagazinesList.Items.First());
                }
                catch (Exception ex)
                {
                    Logger.Warn("Exception when resetting selected magazine: {0}", ex);
                }
            }
        }

        /// <summary>
        /// One flag drives both the pending-list logic and hit-testing on all four input controls,
        /// so they are locked and unlocked together.
        /// </summary>
        private void SetFlipProgressState(bool isInProgress)
        {
            this.flipInProgress = isInProgress;
            AddButton.IsHitTestVisible = CommentBox.IsHitTestVisible = ServicesList.IsHitTestVisible = MagazinesList.IsHitTestVisible = !isInProgress;
        }

        private void UpdateUserInfo()
        {
            UpdateUserMagazines();
            UpdateUserServices();
        }

        /// <summary>
        /// Builds one row per shareable service, each with the filled glyph for its service id; a
        /// null service list yields an empty list, which clears every row.
        /// </summary>
        private void UpdateUserServices()
        {
            var newServices = new ObservableCollection<PhoneFlyoutService>();
            if (User.Current.ShareableServices != null)
            {
                var userServices = User.Current.ShareableServices;
                foreach (var userService in userServices)
                {
                    newServices.Add(new PhoneFlyoutService
                    {
                        Service = userService.service,
                        IconGlyph = FontUtils.GlyphForId(userService.service, FontUtils.GlyphType.Filled)
                    });
                }
            }

            // Applied at once when idle; during a flip the list is parked, so the service rows do
            // not change while the running flip reads them.
            if (!flipInProgress)
            {
                UpdateUserServicesInternal(newServices);
                pendingServices = null;
            }
            else
            {
                pendingServices = newServices;
            }
        }

        /// <summary>
        /// Merges by index: existing rows are overwritten, extra new rows appended, and surplus
        /// rows trimmed from the end. With 3 rows and 2 new services, rows 0 and 1 are overwritten
        /// and RemoveAt(2) runs once; every row comes out unselected.
        /// </summary>
        private void UpdateUserServicesInternal(ObservableCollection<PhoneFlyoutService> newUserServices)
        {
            for (int i = 0; i < newUserServices.Count; ++i)
            {
                if (i >= Services.Count)
                {
                    Services.Add(new PhoneFlyoutService
                    {
                        Service = newUserServices[i].Service,
                        IconGlyph = newUserServices[i].IconGlyph,
                        IsSelected = false
                    });
                }
                else
                {
                    Services[i].Service = newUserServices[i].Service;
                    Services[i].IconGlyph = newUserServices[i].IconGlyph;
                    Services[i].IsSelected = false;
                }
            }
            while (Services.Count > newUserServices.Count)
            {
                // Removing at index newUserServices.Count each time pops the first surplus row
                // until the counts match.
                Services.RemoveAt(newUserServices.Count);
            }
        }

        /// <summary>
        /// Builds the list in a fixed order: the user's own magazines, then contributor magazines,
        /// then offered defaults, then the create entry. Private visibility adds a lock glyph, and
        /// contributor magazines always get the co-contributor glyph.
        /// </summary>
        private void UpdateUserMagazines()
        {
            var newMagazines = new ObservableCollection<PhoneFlyoutMagazine>();
            if (User.Current.Magazines != null)
            {
                var userMagazines = User.Current.Magazines;
                foreach (var userMagazine in userMagazines)
                {
                    newMagazines.Add(new PhoneFlyoutMagazine
                    {
                        BackgroundImage = (userMagazine.image == null) ? null : userMagazine.image.DisplayUri,
                        TextTitle = userMagazine.title,
                        Target = userMagazine.magazineTarget,
                        IsSelectable = true,
                        IconGlyph = (string.Equals(userMagazine.magazineVisibility, "private")) ? FontUtils.GlyphForId("magazinelock", FontUtils.GlyphType.Normal) : null,
                        RemoteID = userMagazine.remoteid,
                        Category = userMagazine.magazineCategory,
                        SocialID = userMagazine.socialId
                    });
                }
            }
            if (User.Current.ContributorMagazines != null)
            {
                var contributorMagazines = User.Current.ContributorMagazines;
                foreach (var contributorMagazine in contributorMagazines)
                {
                    newMagazines.Add(new PhoneFlyoutMagazine
                        {
                            BackgroundImage = (contributorMagazine.image == null) ? null : contributorMagazine.image.DisplayUri,
                            TextTitle = contributorMagazine.title,
                            Target = contributorMagazine.magazineTarget,
                            IsSelectable = true,
                            IconGlyph = FontUtils.GlyphForId("magazinecocontributor", FontUtils.GlyphType.Normal),
                            RemoteID = contributorMagazine.remoteid,
                            Category = contributorMagazine.magazineCategory,
                            SocialID = contributorMagazine.socialId
                        });
                }
            }
            if (DefaultMagazines.Instance.Magazines != null)
            {
                foreach (var defaultMagazine in DefaultMagazines.Instance.Magazines)
                {
                    // Defaults appear only while the user's matching flag is set; any other
                    // default id is never offered.
                    if (IsDefaultMagazineOffered(defaultMagazine.remoteid, User.Current.ShowPicks, User.Current.ShowReadLater))
                    {
                        newMagazines.Add(new PhoneFlyoutMagazine
                        {
                            BackgroundImage = (defaultMagazine.image == null) ? null : defaultMagazine.image.DisplayUri,
                            TextTitle = defaultMagazine.title,
                            Target = defaultMagazine.magazineTarget,
                            IsSelectable = true,
                            IconGlyph = (string.Equals(defaultMagazine.magazineVisibility, "private")) ? FontUtils.GlyphForId("magazinelock", FontUtils.GlyphType.Normal) : null,
                            RemoteID = defaultMagazine.remoteid,
                            Category = defaultMagazine.magazineCategory,
                            SocialID = defaultMagazine.socialId
                        });
                    }
                }
            }
            // Always appended, so the list is never empty and the unselectable create entry is
            // always last; clicking it opens the create flyout instead of selecting it.
            newMagazines.Add(new PhoneFlyoutMagazine
                                     {
                                         TextTitle = ClientStrings.Instance.Get("CREATE_MAGAZINE_LIGHTBOX_TITLE"),
                                         IsSelectable = false,
                                     });

             
            // Same parking rule as services; a rebuilt list arriving mid-flip waits for the next
            // Expanding.
            if (!flipInProgress)
            {
                UpdateUserMagazinesInternal(newMagazines);
                pendingMagazines = null;
            }
            else
            {
                pendingMagazines = newMagazines;
            }
        }

        /// <summary>
        /// A default magazine (from default-magazines.json) is offered until the user has flipped into it once:
        /// "default_picks" while the user state's ShowPicks is set, "default_readlater" while ShowReadLater is set.
        /// </summary>
        public static bool IsDefaultMagazineOffered(string remoteId, bool showPicks, bool showReadLater)
        {
            if (string.Equals(remoteId, "default_picks"))
            {
                return showPicks;
            }
            if (string.Equals(remoteId, "default_readlater"))
            {
                return showReadLater;
            }
            return false;
        }

        /// <summary>
        /// Overrides each entry's background with its section's display image when one exists,
        /// which also changes the passed-in entries; then merges by index like the services and
        /// resets the selection.
        /// </summary>
        private void UpdateUserMagazinesInternal(ObservableCollection<PhoneFlyoutMagazine> newUserMagazines)
        {
            for (int i = 0; i < newUserMagazines.Count; ++i)
            {
                var section = Section.Get(newUserMagazines[i].RemoteID);
                if (section != null && section.DisplayImage != null)
                {
                    // cache magazine images in app
                    newUserMagazines[i].BackgroundImage = section.DisplayImage.DisplayUri;
                }

                if (i >= Magazines.Count)
                {
                    Magazines.Add(new PhoneFlyoutMagazine
                    {
                        TextTitle = newUserMagazines[i].TextTitle,
                        BackgroundImage = newUserMagazines[i].BackgroundImage,
                        IsSelectable = newUserMagazines[i].IsSelectable,
                        Target = newUserMagazines[i].Target,
                        IconGlyph = newUserMagazines[i].IconGlyph,
                        RemoteID = newUserMagazines[i].RemoteID,
                        Category = newUserMagazines[i].Category,
                        SocialID = newUserMagazines[i].SocialID
                    });
                }
                else
                {
                    Magazines[i].TextTitle = newUserMagazines[i].TextTitle;
                    Magazines[i].BackgroundImage = newUserMagazines[i].BackgroundImage;
                    Magazines[i].IsSelectable = newUserMagazines[i].IsSelectable;
                    Magazines[i].Target = newUserMagazines[i].Target;
                    Magazines[i].IconGlyph = newUserMagazines[i].IconGlyph;
                    Magazines[i].RemoteID = newUserMagazines[i].RemoteID;
                    Magazines[i].Category = newUserMagazines[i].Category;
                    Magazines[i].SocialID = newUserMagazines[i].SocialID;
                }
            }
            // Trims surplus rows from the end; with 5 rows and 3 new entries, index 3 is removed
            // twice.
            while (Magazines.Count > newUserMagazines.Count)
            {
                Magazines.RemoveAt(newUserMagazines.Count);
            }

            ResetMagazines();
        }

        /// <summary>
        /// Tapping a service row toggles whether it is shared; rows without a service data context
        /// are ignored.
        /// </summary>
        private void Service_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            var service = (sender as Grid).DataContext as PhoneFlyoutService;
            if (service != null)
            {
                service.IsSelected = !service.IsSelected;
            }
        }

        /// <summary>
        /// Acts only when a selectable magazine is selected. Outside a share target the flyout
        /// closes at once and the flip runs on; inside one it stays open with a progress ring.
        /// </summary>
        private async void AddButton_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            selectedMagazine = MagazinesList.SelectedItem as PhoneFlyoutMagazine;
            if (selectedMagazine != null && selectedMagazine.IsSelectable)
            {
                if (App.ActiveShareTargetOperation == null)
                {
                    Collapse();
                }
                else
                {
                    LoadingProgressRing.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }

                // Locks input and parks user updates until OnFlipSuccess or OnFlipFailure.
                SetFlipProgressState(true);

                var userServices = new ObservableCollection<string>();
                // Private magazines are shared with no services, which matches the service list
                // being hidden for them.
                if (!selectedMagazine.IsPrivate)
                {
                    for (int i = 0; i < Services.Count; ++i)
                    {
                        if (Services[i].IsSelected)
                        {
                            userServices.Add(Services[i].Service);
                        }
                    }
                }
                if (Item != null)
                {
                    var targetUrl = selectedMagazine.Target;
                    // Flipping into an offered default first creates a real magazine with that
                    // title and sends the share to the new magazine's target.
                    if (string.Equals(selectedMagazine.RemoteID, "default_picks") || string.Equals(selectedMagazine.RemoteID, "default_readlater"))
                    {

                        // The offer flag is cleared before the awaited create, so the default is
                        // not offered again while creation is pending; it is restored below if
                        // creation fails.
                        if (String.Equals(selectedMagazine.RemoteID, "default_picks"))
                        {
                           User.Current.ShowPicks = false;
                        }
                        else
                        {
                            User.Current.ShowReadLater = false;
                        }
                        
                        // Empty strings fill the other creation arguments, and the new magazine is
                        // public unless the default is private.
                        var response = await User.Current.CreateMagazine(selectedMagazine.TextTitle, string.Empty, string.Empty, !selectedMagazine.IsPrivate);
                        if (Response.IsSuccess(response))
                        {
                            targetUrl = response.target;
                            // Saves the cleared flag only after creation succeeds.
                            User.Current.PutStateAsync();
                        }
                        else
                        {
                            // Creation failed: the default is offered again, and the share still
                            // goes to the default's own target.
                            if (String.Equals(selectedMagazine.RemoteID, "default_picks"))
                            {
                                User.Current.ShowPicks = true;
                            }
                            else
                            {
                                User.Current.ShowReadLater = true;
                            }

                        }
                    }

                    // Sends the item with the selected services and the comment text; the progress
                    // ring is hidden whatever the result.
                    var newResponse = await Flap.ShareWithComment(targetUrl, Item, userServices, CommentBox.Text);

                    LoadingProgressRing.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                if (Response.IsSuccess(newResponse))
                {
                        await OnFlipSuccess();
                    
                }
                else
                {
                    var message = ClientStrings.Instance.Get("FLIP_ERROR_GENERIC");
                        OnFlipFailure(message);
                    }
                }
            }
        }

        /// <summary>
        /// Unlocks input, marks the magazine's section feed for refresh, clears the item's
        /// commentary, reloads the user's magazines and profile commentary, notifies the app, then
        /// records a usage event.
        /// </summary>
        private async Task OnFlipSuccess()
        {
            SetFlipProgressState(false);
            var section = Section.Get(selectedMagazine.RemoteID);
            if (section != null)
            {
                section.FeedFetcher.NeedsRefresh = true;
            }
            Item.Commentary = null;

            await User.Current.LoadMagazines();
            await User.Current.LoadProfileCommentary();

            // AppWide message for flip success
            App.OnFlipSuccess();

            // Uses "section" on SectionPage and "detail" on FlipmagPage; otherwise it stays empty.
            // The exact type comparison means subclasses of those pages also get an empty string.
            var extraInfo = "";
            if (App.ActivePage != null)
            {
                if (App.ActivePage.GetType() == typeof(SectionPage))
                {
                    extraInfo = "section";
                }
                else if (App.ActivePage.GetType() == typeof(FlipmagPage))
                {
                    extraInfo = "detail";
                }
            }
            await Usage.Instance.EmitItemFlip(Item, selectedMagazine, extraInfo);
        }

        /// <summary>
        /// Shows an error dialog only outside a share target, while the app is told of the failure
        /// in both cases, always with the generic message rather than the one passed in.
        /// </summary>
        private void OnFlipFailure(string message)
        {
            SetFlipProgressState(false);
            if (App.ActiveShareTargetOperation == null)
            {
                var messageDialogHandler = new MessageDialog(message, ClientStrings.Instance.Get("FLIP_ERROR_TITLE"));
                messageDialogHandler.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                DialogManager.Show(messageDialogHandler);
            }
            App.OnFlipFailure(ClientStrings.Instance.Get("FLIP_ERROR_GENERIC"));
        }

        /// <summary>
        /// Back closes the create flyout first if it is open, and this flyout only otherwise.
        /// </summary>
        public void GoBack()
        {
            if (PhoneCreateFlyout.Instance.IsExpanded)
            {
                PhoneCreateFlyout.Instance.Collapse();
            }
            else
            {
                Collapse();
            }
        }

        /// <summary>
        /// Real magazines become the selection; the create entry opens the create flyout over
        /// AbsoluteCanvas with no peek and visible bounds respected.
        /// </summary>
        private void MagazinesList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var clickedMagazine = e.ClickedItem as PhoneFlyoutMagazine;
            if (clickedMagazine.IsSelectable)
            {
                MagazinesList.SelectedItem = clickedMagazine;
            }
            else
            {
                PhoneCreateFlyout.Instance.RespectVisibleBounds = true;
                PhoneCreateFlyout.Instance.ExpandedPeekDistance = 0;
                PhoneCreateFlyout.Instance.ExpandOnParent(AbsoluteCanvas);
            }
        }

        /// <summary>
        /// Services are shown only for a non-private selection and hidden when nothing is selected,
        /// matching the rule the add button uses when collecting services.
        /// </summary>
        private void MagazinesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedMagazine = MagazinesList.SelectedItem as PhoneFlyoutMagazine;
            if (selectedMagazine != null)
            {
                ServicesList.Visibility = selectedMagazine.IsPrivate ?
                    Windows.UI.Xaml.Visibility.Collapsed :
                    Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                ServicesList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
        }
    }
}
