/*
 * Shows a section's magazines and contributor magazines as groups of tiles, and lets the user
 * follow or unfollow each one. Navigation stores the section named by the page parameter, and when
 * the page loads, LoadMagazines rebuilds Groups from that section's sidebar groups. Following
 * subscribes at once. Unfollowing first asks for confirmation through a dialog whose commands
 * carry the check box that was clicked.
 */
using System;
using System.Collections.ObjectModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.Storage.Streams;
using Windows.System;
using Fenvodex.Models;
using User = Fenvodex.Models.User;
using Fenvodex.Common;
using Fenvodex.Strings;
using Fenvodex.Device;
using Fenvodex.Views.HomeFeed;

namespace Fenvodex.Views
{
    public sealed partial class MagazinesPage : BasePage
    {
        /// <summary>
        /// Bound to the view; cleared and refilled on every load.
        /// </summary>
        public ObservableCollection<UserMagazineTileGroup> Groups { get; private set; }

        /// <summary>
        /// Set on navigation; while it is null, loading shows nothing.
        /// </summary>
        private Section _section;

        public MagazinesPage()
        {
            Groups = new ObservableCollection<UserMagazineTileGroup>();
            this.InitializeComponent();
            this.Loaded += MagazinesPage_Loaded;
            this.Unloaded += MagazinesPage_Unloaded;
        }

        private void MagazinesPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded, so returning to the page rebuilds the groups from the
            // section's current data.
            this.LoadMagazines();
        }

        private void MagazinesPage_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void LoadMagazines()
        {
            if (_section != null)
            {
                HeaderText.Text = string.IsNullOrEmpty(_section.authorDisplayName) ? string.Empty : _section.authorDisplayName;

                // Cleared first so that a repeated load does not add the groups twice.
                this.Groups.Clear();

                // Each of the two sidebar groups becomes at most one tile group, magazines first.
                // A group is skipped when it is absent or has no items.
                Item magazinesGroup = _section.GetSideBarGroup("magazines");

                if (magazinesGroup != null && magazinesGroup.items != null)
                {
                    UserMagazineTileGroup tileGroup = new UserMagazineTileGroup() { DisplayTitle = magazinesGroup.title };
                    foreach (Item item in magazinesGroup.items)
                    {
                        // IsFollowing is read from the user's subscriptions when the tile is built
                        // and is not refreshed afterwards.
                        tileGroup.Tiles.Add(new UserMagazineTile()
                        {
                            DisplayImageUri = item.image != null ? item.image.DisplayUri : null,
                            DisplayTitle = item.title,
                            DisplayDescription = item.description,
                            IsFollowing = (User.Current.GetUserSubscription(item.remoteid) != null),
                            Title = item.title,
                            Description = item.description,
                            FeedType = item.feedType,
                            Image = item.image,
                            AuthorImage = item.authorImage,
                            AuthorDisplayName = item.authorDisplayName,
                            RemoteID = item.remoteid
                        });
                    }
                    this.Groups.Add(tileGroup);
                }

                // Same tile mapping as above, for the contributor group.
                magazinesGroup = _section.GetSideBarGroup("contributor");
                if (magazinesGroup != null && magazinesGroup.items != null)
                {
                    UserMagazineTileGroup tileGroup = new UserMagazineTileGroup() { DisplayTitle = magazinesGroup.title };
                    foreach (Item item in magazinesGroup.items)
                    {
                        tileGroup.Tiles.Add(new UserMagazineTile()
                        {
                            DisplayImageUri = item.image != null ? item.image.DisplayUri : null,
                            DisplayTitle = item.title,
                            DisplayDescription = item.description,
                            IsFollowing = (User.Current.GetUserSubscription(item.remoteid) != null),
                            Title = item.title,
                            Description = item.description,
                            FeedType = item.feedType,
                            Image = item.image,
                            AuthorImage = item.authorImage,
                            AuthorDisplayName = item.authorDisplayName,
                            RemoteID = item.remoteid
                        });
                    }
                    this.Groups.Add(tileGroup);
                }
            }
        }

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            if (e != null && e.Parameter != null)
            {
                // A parameter that is not a string reaches Section.Get as null.
                this._section = Section.Get(e.Parameter as string);
            }
        }

        private void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            // Expects the check box to carry its tile in Tag; IsChecked already holds the state
            // after the click's toggle.
            CheckBox followButton = sender as CheckBox;
            if (followButton != null)
            {
                UserMagazineTile tile = followButton.Tag as UserMagazineTile;
                if (tile != null)
                {
                    if (followButton.IsChecked == true)
                    {
                        // Checked means the user just followed, so the subscription is made at
                        // once without asking.
                        User.Current.Subscribe(new Subscription(tile), true);
                    }
                    else if (followButton.IsChecked == false)
                    {
                        // Unchecking does not unsubscribe yet; it asks first, and an indeterminate
                        // (null) state does nothing. The tile title fills the message's format
                        // placeholder.
                        MessageDialog md = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), tile.DisplayTitle), ClientStrings.Instance.Get("remove_subscription_alert_title"));
                        // The check box is passed as each command's Id so that the handlers can
                        // reach it and its tile.
                        md.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), this.CommandInvokedHandler_UnfollowCancel, followButton));
                        md.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), this.CommandInvokedHandler_UnfollowComfirm, followButton));
                        DialogManager.Show(md, false);
                    }
                }
            }
        }

        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            CheckBox retrievedObject = command.Id as CheckBox;
            if (retrievedObject != null)
            {
                // Cancelling restores the check so the box matches the subscription, which is
                // still active.
                retrievedObject.IsChecked = true;
            }
        }

        private void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            CheckBox retrievedObject = command.Id as CheckBox;
            if (retrievedObject != null)
            {
                UserMagazineTile tile = retrievedObject.Tag as UserMagazineTile;
                if (tile != null)
                {
                    // Unsubscribes by the tile's remote id; the box stays unchecked.
                    User.Current.Unsubscribe(tile.RemoteID);
                }
            }
        }

        private void MagazineList_ItemClick(object sender, ItemClickEventArgs e)
        {
            UserMagazineTile magazineTile = e.ClickedItem as UserMagazineTile;
            // Tiles without a remote id are not opened.
            if (magazineTile != null && !string.IsNullOrEmpty(magazineTile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(magazineTile.RemoteID, false);
            }
        }
    }
}
