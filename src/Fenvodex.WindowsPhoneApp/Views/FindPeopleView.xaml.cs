/*
 * Shows suggested people to follow for one service, sorted into headed groups. On load the view
 * takes its service name from the parent pivot. It fetches suggestions only while Groups is empty,
 * and the app bar refresh reloads them. LoadSuggestedFollows either hashes address-book emails
 * (for "contacts") or asks the server for the service's suggestions. UpdateTiles then turns the
 * results into FollowTile objects inside FollowTileGroup buckets in Groups. Checking a follow box
 * follows at once. Unchecking it opens a confirmation dialog whose commands carry the checkbox, so
 * their handlers can finish the unfollow or undo the uncheck.
 */
namespace Fenvodex.Views
{
    using Fenvodex.Controls;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Windows.ApplicationModel.Contacts;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public sealed partial class FindPeopleView : FenvodexImageParent
    {
        /// <summary>
        /// Raised by the invite button with EventArgs.Empty. The view does nothing else for
        /// invites, so subscribers decide what happens.
        /// </summary>
        public event EventHandler<EventArgs> InviteButtonClicked;

        public FindPeopleView()
        {
            // Groups is created before the XAML is initialized and then given to the
            // SuggestedFollowsGroups source. The list stays bound to this one collection for the
            // life of the view, so later loads clear and refill it rather than replacing it.
            this.Groups = new System.Collections.ObjectModel.ObservableCollection<Fenvodex.Views.HomeFeed.FollowTileGroup>();
            this.InitializeComponent();
            this.SuggestedFollowsGroups.Source = this.Groups;
            base.Loaded += new RoutedEventHandler(this.FindPeopleView_Loaded);
            base.Unloaded += new RoutedEventHandler(this.FindPeopleView_Unloaded);
        }

        private void AppBarRefresh_Click(object sender, RoutedEventArgs e)
        {
            this.LoadSuggestedFollows();
        }

        /// <summary>
        /// Runs when the user backs out of unfollowing. The click has already unchecked the box, so
        /// it is checked again to match the follow state, which has not changed.
        /// </summary>
        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            CheckBox identifier = command.Id as CheckBox;
            if (identifier != null)
            {
                identifier.IsChecked = true;
            }
        }

        /// <summary>
        /// Runs when the unfollow is confirmed. The tile comes from the checkbox's Tag, and its
        /// remote id, user name, service and user id are passed to Unfollow. The box stays
        /// unchecked.
        /// </summary>
        private async void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            CheckBox identifier = command.Id as CheckBox;
            if (identifier != null)
            {
                Fenvodex.Views.HomeFeed.FollowTile follow = identifier.Tag as Fenvodex.Views.HomeFeed.FollowTile;
                if (follow != null)
                {
                    await Fenvodex.Models.User.Current.Unfollow(follow.RemoteID, follow.UserName, follow.Service, follow.UserId);
                }
            }
        }

        /// <summary>
        /// Service is re-read from the pivot on every load. Suggestions are fetched only while
        /// Groups is empty, so a view that already has tiles keeps them when it loads again.
        /// </summary>
        private void FindPeopleView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ParentPivot != null)
            {
                this.Service = this.ParentPivot.Service;
            }
            if (this.Groups.Count == 0)
            {
                this.LoadSuggestedFollows();
            }
        }

        private void FindPeopleView_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// By the time this handler runs, the click has already toggled the checkbox, so IsChecked
        /// holds the new state. True follows straight away, false asks for confirmation first, and
        /// a null (indeterminate) state does nothing.
        /// </summary>
        private async void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            CheckBox identifier = sender as CheckBox;
            if (identifier != null)
            {
                Fenvodex.Views.HomeFeed.FollowTile tag = identifier.Tag as Fenvodex.Views.HomeFeed.FollowTile;
                if (tag != null)
                {
                    bool? isChecked = identifier.IsChecked;
                    if (isChecked.HasValue)
                    {
                        isChecked = identifier.IsChecked;
                        if (isChecked.Value)
                        {
                            await Fenvodex.Models.User.Current.Follow(new Fenvodex.Models.Follow(tag));
                        }
                        else
                        {
                            // The message format gets the tile's display title. Both commands
                            // carry the checkbox as their Id, which is how the handlers above find
                            // the tile and, on cancel, the box to re-check.
                            MessageDialog dialog = new MessageDialog(string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("remove_subscription_alert_message"), new object[] { tag.DisplayTitle }), Fenvodex.Strings.ClientStrings.Instance.Get("remove_subscription_alert_title"));
                            dialog.Commands.Add(new UICommand(Fenvodex.Strings.ClientStrings.Instance.Get("cancel_button"), new UICommandInvokedHandler(this.CommandInvokedHandler_UnfollowCancel), identifier));
                            dialog.Commands.Add(new UICommand(Fenvodex.Strings.ClientStrings.Instance.Get("unfollow_button"), new UICommandInvokedHandler(this.CommandInvokedHandler_UnfollowComfirm), identifier));
                            Fenvodex.Device.DialogManager.Show(dialog, false);
                        }
                    }
                }
            }
        }

        private void InviteButton_Click(object sender, RoutedEventArgs e)
        {
            EventHandler<EventArgs> invited = this.InviteButtonClicked;
            if (invited != null)
            {
                invited(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each load starts from a blank state: the groups are cleared and all four status panels
        /// hidden. It goes on only when the user has the service or the service is the "contacts"
        /// pseudo-service; anything else shows the login prompt.
        /// </summary>
        private async void LoadSuggestedFollows()
        {
            this.Groups.Clear();
            this.LoadingProgressRing.IsActive = false;
            this.LoginGrid.Visibility = this.FetchFailedPanel.Visibility = this.EmptyFollowsGrid.Visibility = this.LoadingPanel.Visibility = Visibility.Collapsed;
            Fenvodex.Models.Service service = Fenvodex.Models.User.Current.FindService(this.Service);
            if ((service != null) || string.Equals(this.Service, "contacts"))
            {
                this.LoadingPanel.Visibility = Visibility.Visible;
                this.LoadingProgressRing.IsActive = true;
                Fenvodex.Data.FollowsResponse response = null;
                if (string.Equals(this.Service, "contacts"))
                {
                    // For contacts, every email address of every contact has "friend" appended and
                    // is hashed with SHA1, so the server receives digests instead of addresses. A
                    // contact with two addresses adds two entries.
                    List<string> emailAddress = new List<string>();
                    try
                    {
                        ContactStore store = await ContactManager.RequestStoreAsync();
                        IReadOnlyList<Contact> list = await store.FindContactsAsync();
                        if (list != null)
                        {
                            foreach (Contact contact in list)
                            {
                                if (contact.Emails != null)
                                {
                                    foreach (ContactEmail email in contact.Emails)
                                    {
                                        emailAddress.Add(Fenvodex.Utils.ConvertUtils.CalculateSHA1(email.Address + "friend"));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failure while opening or reading the contact store is only logged. Any
                        // addresses hashed before the failure are still sent.
                        Fenvodex.Utils.Logger.Debug(new object[] { "Exception when getting user's contacts" });
                    }
                    if (emailAddress.Count > 0)
                    {
                        response = await Fenvodex.Services.Flap.GetSuggestedFollowsFromEmail(emailAddress);
                    }
                    else
                    {
                        // With no addresses, a made-up successful response with no items replaces
                        // the server call. The flow then ends at the empty-suggestions message
                        // rather than the fetch-failed panel.
                        response = new Fenvodex.Data.FollowsResponse { 
                            success = true,
                            items = null
                        };
                    }
                }
                else
                {
                    // The second argument is true only when the service is "fenvodex".
                    response = await Fenvodex.Services.Flap.GetSuggestedFollows(this.Service, string.Equals(this.Service, "fenvodex"));
                }
                this.LoadingProgressRing.IsActive = false;
                this.LoadingPanel.Visibility = Visibility.Collapsed;
                // A successful response fills the list. If it produces no groups, the empty
                // message is shown instead. An unsuccessful response shows the fetch-failed panel.
                if (Fenvodex.Data.Response.IsSuccess(response))
                {
                    this.UpdateTiles(response);
                    // UpdateTiles adds nothing when ParentPivot is null, so that case also ends up
                    // at the empty message.
                    if (this.Groups.Count == 0)
                    {
                        this.EmptyFollowsGrid.Visibility = Visibility.Visible;
                        if (string.Equals(this.Service, "contacts"))
                        {
                            this.EmptyFollowsText.Text = Fenvodex.Strings.ClientStrings.Instance.Get("follow_empty_suggestions_from_email");
                        }
                        else
                        {
                            // Outside contacts, the empty text names the service through
                            // DisplayNameForService.
                            this.EmptyFollowsText.Text = string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("follow_empty_social_network_suggestions_format"), new object[] { Fenvodex.Models.Service.DisplayNameForService(this.Service) });
                        }
                    }
                }
                else
                {
                    this.FetchFailedPanel.Visibility = Visibility.Visible;
                }
            }
            else
            {
                this.LoginGrid.Visibility = Visibility.Visible;
                this.LoginText.Text = string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("follow_not_logged_in_to_social_network_format"), new object[] { Fenvodex.Models.Service.DisplayNameForService(this.Service) });
            }
        }

        /// <summary>
        /// Sends the user to the service login page with the current service and a "connect" type,
        /// so they can link the account this view asked for.
        /// </summary>
        private void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string> {
                { 
                    "service",
                    this.Service
                },
                { 
                    "type",
                    "connect"
                }
            };
            App.NavigateToPageIfNeeded(typeof(ServiceLoginPage), dictionary);
        }

        private void PeopleList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Tiles without a RemoteID are ignored, because the section page is opened by that id.
            Fenvodex.Views.HomeFeed.FollowTile clickedItem = e.ClickedItem as Fenvodex.Views.HomeFeed.FollowTile;
            if ((clickedItem != null) && !string.IsNullOrEmpty(clickedItem.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(clickedItem.RemoteID, false);
            }
        }

        /// <summary>
        /// Builds one tile per Follow and does nothing if the response, its items or the parent
        /// pivot is missing. A missing image falls back to the default profile image. The
        /// description is trimmed for display, while the raw text is kept in Description. The
        /// follow button is hidden when the user id is empty or equals the current user's id.
        /// IsFollowing is true when the current user already has a follow for that service and user
        /// id.
        /// </summary>
        private void UpdateTiles(Fenvodex.Data.FollowsResponse response)
        {
            if (((response != null) && (response.items != null)) && (this.ParentPivot != null))
            {
                List<Fenvodex.Models.Follow> items = response.items;
                foreach (Fenvodex.Models.Follow follow in items)
                {
                    Fenvodex.Views.HomeFeed.FollowTile item = new Fenvodex.Views.HomeFeed.FollowTile {
                        DisplayImageUri = (follow.image == null) ? 
                            new Uri(Fenvodex.Views.HomeFeed.BaseImageTile.DefaultProfileDisplayImage) : 
                            follow.image.DisplayUri,
                        DisplayTitle = follow.title,
                        DisplayDescription = string.IsNullOrEmpty(follow.description) ? string.Empty : follow.description.Trim(),
                        ShowFollowButton = !string.Equals(follow.userID, Fenvodex.Models.User.Current.Id.ToString()) && !string.IsNullOrEmpty(follow.userID),
                        IsFollowing = Fenvodex.Models.User.Current.GetUserFollow(follow.service, follow.userID) != null,
                        Title = follow.title,
                        Description = follow.description,
                        Type = follow.type,
                        RemoteID = follow.remoteid,
                        UserName = follow.username,
                        Service = follow.service,
                        UserId = follow.userID,
                        LinkType = follow.linkType,
                        FeedType = follow.feedType,
                        Image = follow.image
                    };
                    // Tiles are grouped by subhead, and an empty subhead falls under the pivot's
                    // DefaultGroupTitle. Groups appear in order of first use: items with subheads
                    // A, B, A give group A with two tiles followed by group B with one.
                    Fenvodex.Views.HomeFeed.FollowTileGroup itemContainer = this.Groups.FirstOrDefault<Fenvodex.Views.HomeFeed.FollowTileGroup>(existing => string.Equals(string.IsNullOrEmpty(follow.subhead) ? this.ParentPivot.DefaultGroupTitle : follow.subhead, existing.DisplayTitle));
                    if (itemContainer != null)
                    {
                        itemContainer.Tiles.Add(item);
                    }
                    else
                    {
                        Fenvodex.Views.HomeFeed.FollowTileGroup group = new Fenvodex.Views.HomeFeed.FollowTileGroup {
                            DisplayTitle = string.IsNullOrEmpty(follow.subhead) ? this.ParentPivot.DefaultGroupTitle : follow.subhead
                        };
                        itemContainer = group;
                        itemContainer.Tiles.Add(item);
                        this.Groups.Add(itemContainer);
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<Fenvodex.Views.HomeFeed.FollowTileGroup> Groups { get; private set; }

        /// <summary>
        /// Checks DataContext first. It then walks up the Parent chain looking at each element's
        /// Tag, and stops at a Page or at a parent that is not a FrameworkElement. It returns null
        /// if no pivot turns up.
        /// </summary>
        public FindPeoplePagePivot ParentPivot
        {
            get
            {
                if (base.DataContext is FindPeoplePagePivot)
                {
                    return (base.DataContext as FindPeoplePagePivot);
                }
                for (FrameworkElement element = this; (element != null) && !(element is Page); element = element.Parent as FrameworkElement)
                {
                    FindPeoplePagePivot tag = element.Tag as FindPeoplePagePivot;
                    if (tag != null)
                    {
                        return tag;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Set only from the pivot during load. If no pivot is found, it keeps whatever value it
        /// had before.
        /// </summary>
        public string Service { get; private set; }
    }
}
