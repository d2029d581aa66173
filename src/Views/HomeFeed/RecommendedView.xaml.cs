/*
 * Fills a home-feed section with up to five recommended tiles built from an Item, and handles
 * taps, follow checkboxes and the footer. The Item comes from DataContext or from the nearest Tag
 * up to the page. Each load and each data-context change rebuilds the tile group from it. The
 * group id prefix picks one tile kind, which is stored in _groupType. That kind sets the title
 * colour, background and footer, and later tells the follow, unfollow and footer handlers whether
 * to follow people or subscribe to topics. Unchecking a tile opens a confirmation dialog whose
 * commands carry the checkbox back to the handlers.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Fenvodex.Controls;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Static;
using Fenvodex.Strings;
using Item = Fenvodex.Models.Item;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class RecommendedView
    {
        /// <summary>
        /// Caps how many tiles the group shows; items past this count are never turned into tiles.
        /// </summary>
        private const int kMaxDisplayItemCount = 5;
        /// <summary>
        /// Set by UpdateGroupSource from the group id and read by the click handlers, so they act
        /// on the kind of the last group built; if no prefix matches, the earlier value (or the
        /// enum default) stays.
        /// </summary>
        private RecommendedTile.ItemType _groupType;
        /// <summary>
        /// Title colour handed to the tile group; like _groupType it keeps its earlier value when
        /// no prefix matches.
        /// </summary>
        private Color _titleColor;

        public RecommendedView()
        {
            this.InitializeComponent();
            // Both Loaded and DataContextChanged rebuild the list, so the view fills whether its
            // data arrives before or after it enters the tree.
            this.Loaded += RecommendedView_Loaded;
            this.Unloaded += RecommendedView_Unloaded;
            this.DataContextChanged += RecommendedView_DataContextChanged;
        }

        /// <summary>
        /// Worked out on every read, with nothing cached. An Item DataContext wins; otherwise the
        /// walk climbs Parent from this control and returns the first Tag that is an Item. It stops
        /// with null at a Page or when a parent is not a FrameworkElement.
        /// </summary>
        public Item Group
        {
            get
            {
                if (DataContext is Item)
                {
                    return DataContext as Item;
                }
                for (FrameworkElement frew = this; frew != null && !(frew is Page); frew = frew.Parent as FrameworkElement)
                {
                    var item = frew.Tag as Item;
                    if (item != null)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        private void RecommendedView_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            UpdateGroupSource();
        }

        private void RecommendedView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateGroupSource();
        }

        private void RecommendedView_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        public void UpdateGroupSource()
        {
            // A missing group or an empty item list skips the rebuild entirely, so whatever Source
            // was bound before stays shown.
            if (Group != null && Group.items != null && Group.items.Count > 0)
            {
                if (Group.groupId.StartsWith("RecommendedTopicMagazines"))
                {
                    _groupType = RecommendedTile.ItemType.Magazine;
                    _titleColor = RecommendedTileGroup.DefaultTitleColor;
                    // Magazine groups show neither a background image nor a footer.
                    BackgroundImageGird.Visibility = FooterGrid.Visibility = Visibility.Collapsed;
                }
                else if (Group.groupId.StartsWith("RecommendedTopics"))
                {
                    _groupType = RecommendedTile.ItemType.Topic;
                    _titleColor = Color.FromArgb(255, 238, 238, 238);
                    // Collapsing first lets the check below tell whether any render hint supplied
                    // an image.
                    BackgroundImageGird.Visibility = Visibility.Collapsed;
                    FooterGrid.Visibility = Visibility.Visible;
                    FooterText.Text = ClientStrings.Instance.Get("find_topics_button");
                    if (Group.renderHints != null && Group.renderHints.Count > 0)
                    {
                        // Only the first hint carrying a background image is used; the rest are
                        // ignored.
                        foreach (var hint in Group.renderHints)
                        {
                            if (hint.backgroundImage != null)
                            {
                                BackgroundImage.SourceUri = hint.backgroundImage.DisplayUri;
                                BackgroundImageGird.Visibility = Visibility.Visible;
                                break;
                            }
                        }
                    }
                    // No hint gave an image, so a random fallback picture fills the background.
                    if (this.BackgroundImageGird.Visibility == Visibility.Collapsed)
                    {
                        BackgroundImage.SourceUri = TopicDefaultFallbackImages.Instance.GetRandomImage().DisplayUri;
                        BackgroundImageGird.Visibility = Visibility.Visible;
                    }
                    this.FooterText.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (Group.groupId.StartsWith("SuggestedFollows") || Group.groupId.StartsWith("StaffPicks"))
                {
                    _groupType = RecommendedTile.ItemType.Follow;
                    _titleColor = RecommendedTileGroup.DefaultTitleColor;
                    // Both grids are shown, but this branch does not set
                    // BackgroundImage.SourceUri.
                    BackgroundImageGird.Visibility = FooterGrid.Visibility = Visibility.Visible;
                    this.FooterText.Text = ClientStrings.Instance.Get("find_friends_button");
                }

                // The collection always holds exactly one group, whose Tiles receive the items.
                var groups = new ObservableCollection<RecommendedTileGroup>();
                var group = new RecommendedTileGroup
                {
                    DisplayTitle = Group.title,
                    TitleColor = _titleColor,  
                };
                groups.Add(group);

                foreach (var item in Group.items)
                {
                    // IsFollowing starts true when User.Current has a subscription for the item's
                    // remote id, so the checkbox opens in the matching state; DisplayType copies
                    // the group kind so the template selector picks per tile.
                    var tile = new RecommendedTile
                    {
                        DisplayImageUri = item.DisplayImage != null ? item.DisplayImage.DisplayUri : null,
                        DisplayTitle = item.title,
                        DisplayDescription = item.description,
                        IsFollowing = User.Current.GetUserSubscription(item.remoteid) != null,
                        Title = item.title,
                        Description = item.description,
                        FeedType = item.feedType,
                        Image = item.image,
                        AuthorImage = item.authorImage,
                        AuthorDisplayName = item.authorDisplayName,
                        AuthorUserName = item.authorUsername,
                        RemoteID = item.remoteid,
                        Service = item.service,
                        Brick = item.brick,
                        UserID = item.userid,
                        Type = item.type,
                        DisplayType = this._groupType
                    };
                    // Each item with a subhead overwrites the group title, so the last non-empty
                    // subhead among the built tiles wins; with subheads on items 2 and 4, item 4's
                    // shows.
                    if (!string.IsNullOrEmpty(item.subhead))
                    {
                        group.DisplayTitle = item.subhead;
                    }
                    group.Tiles.Add(tile);
                    // The break comes after adding, so with 8 items tiles 1 to 5 are built and
                    // items 6 to 8 are never read, not even for subheads.
                    if (group.Tiles.Count >= kMaxDisplayItemCount)
                    {
                        break;
                    }
                }


                // Assigning a fresh collection replaces what was shown, so repeated rebuilds do
                // not stack groups.
                RecommendedGroups.Source = groups;
            }
        }

        private void GroupList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var tile = e.ClickedItem as RecommendedTile;
            // Tiles without a remote id have nowhere to navigate, so the click is ignored.
            if (tile != null && !string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID);
            }
        }

        private async void FollowButton_Click(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                var tile = checkBox.Tag as RecommendedTile;
                if (tile != null)
                {
                    // Click arrives after the box has toggled, so this is the new state; a null
                    // (indeterminate) state is ignored.
                    var isChecked = checkBox.IsChecked;
                    if (isChecked != null)
                    {
                        if (isChecked.Value)
                        {
                            // Follow groups follow a person and await it; magazine and topic
                            // groups subscribe without awaiting.
                            if (this._groupType == RecommendedTile.ItemType.Follow)
                            {
                                await User.Current.Follow(new Follow(tile));
                            }
                            else
                            {
                                User.Current.Subscribe(new Subscription(tile));
                            }                            
                        }
                        else
                        {
                            // Unchecking does not unsubscribe yet; the box stays unchecked while
                            // the dialog asks. The checkbox goes in as each command's Id so the
                            // handlers can find the tile and, on cancel, undo the toggle.
                            var dialog = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), tile.DisplayTitle),
                                ClientStrings.Instance.Get("remove_subscription_alert_title"));
                            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), CommandInvokedHandler_UnfollowCancel, checkBox));
                            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), CommandInvokedHandler_UnfollowComfirm, checkBox));
                            DialogManager.Show(dialog);
                        }
                    }
                }
            }
        }

        private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
        {
            var checkBox = command.Id as CheckBox;
            if (checkBox != null)
            {
                // Re-checking restores the box to match the subscription that was kept.
                checkBox.IsChecked = true;
            }
        }

        private async void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
        {
            var checkBox = command.Id as CheckBox;
            if (checkBox != null)
            {
                var tile = checkBox.Tag as RecommendedTile;
                if (tile != null)
                {
                    // Mirrors the follow branch: Follow groups unfollow by remote id, author user
                    // name, service and user id; the other kinds unsubscribe by remote id only.
                    if (this._groupType == RecommendedTile.ItemType.Follow)
                    {
                        await User.Current.Unfollow(tile.RemoteID, tile.AuthorUserName, tile.Service, tile.UserID);
                    }
                    else
                    {
                        User.Current.Unsubscribe(tile.RemoteID);
                    }
                }
            }
        }

        private void FooterGrid_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Marking it handled keeps the release from bubbling to elements further up.
            e.Handled = true;
            // Magazine groups hide the footer, so they have no branch here.
            if (this._groupType == RecommendedTile.ItemType.Topic)
            {
                App.NavigateToPageIfNeeded(typeof(TopicPickerPage), TopicPickerPage.Type.FindMoreTopic);
            }
            else if (this._groupType == RecommendedTile.ItemType.Follow)
            {
                App.NavigateToPageIfNeeded(typeof(FindPeoplePage));
            }
        }
    }
}
