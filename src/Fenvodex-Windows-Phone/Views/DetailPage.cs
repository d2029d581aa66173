/*
 * Serves as the base page for showing a single Item. It restores the Item from a navigation id via
 * the item cache, or from a model file saved under the page's runtime type name. It builds the
 * bottom command bar from button id lists that subclasses fill, and routes each generated button's
 * click to an item action by the button's Name. The usage timer starts on navigation to the page
 * and is read on navigation away when an item-viewed event is emitted. The remove-article and
 * promote-to-cover actions call Flap, then mark the item's section for refresh and navigate back.
 */
using Fenvodex.Common;
using Fenvodex.Data;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Utils;
using Fenvodex.Views.Items;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views {
    
	public class DetailPage : BasePage {
        /// <summary>
        /// Cap on primary command bar buttons; CreateBottomAppBar moves any excess into the
        /// secondary (overflow) commands.
        /// </summary>
        private const int kMaxNumberAppBarButtons = 4;
        /// <summary>
        /// Joined with the page's runtime type name, so each page subclass saves to and reads from
        /// its own model file.
        /// </summary>
        private const string kItemFilePathPrefix = "DetailPageItem-";

        private DateTime NavToTime;
        /// <summary>
        /// Both the constructor and Loaded call RegisterInstanceEvents, so this flag keeps
        /// LoadState/SaveState from being subscribed twice; Unloaded clears it, so a page that is
        /// loaded again subscribes again.
        /// </summary>
        private bool _eventsRegistered;

        /// <summary>
        /// Flip only works once a subclass sets this canvas; while it is null the Flip button does
        /// nothing.
        /// </summary>
        protected Canvas AbsoluteCanvasControl { get; set; }

        /// <summary>
        /// Each list holds ActionButtonTypes ids, which become button Names and the keys
        /// ClickHandler switches on.
        /// </summary>
        protected IList<string> BottomAppBarButtons { get; set; }
        protected IList<string> BottomAppBarMenus { get; set; }
        /// <summary>
        /// When this is non-null and the item is in a user magazine, BottomAppBarMenus must also be
        /// non-null and mutable, since ids are inserted into it.
        /// </summary>
        protected IList<string> BottomAppBarUserMagazineMenus { get; set; }

        /// <summary>
        /// Whether the itemViewed event should fire when attempting to navigate backwards. Used primarily for ItemViewerView.
        /// </summary>
        protected bool ShouldEmitItemViewed { get; set; }

        /// <summary>
        /// Gets the Item associated with this detail page.
        /// </summary>
        public Item Item { get; private set; }

        public DetailPage()
        {
            // Subscribing here as well as on Loaded puts the state handlers in place before the
            // page first loads.
            this.RegisterInstanceEvents();
            this.Loaded += DetailPage_Loaded;
            this.Unloaded += DetailPage_Unloaded;
        }

        #region Instance Event Registration

        void DetailPage_Loaded(object sender, RoutedEventArgs e)
        {
            CreateBottomAppBar();
            RegisterInstanceEvents();
        }

        void DetailPage_Unloaded(object sender, RoutedEventArgs e)
        {
            UnregisterInstanceEvents();
        }

        private void RegisterInstanceEvents()
        {
            if (!_eventsRegistered)
            {
                _eventsRegistered = true;
                this.NavigationHelper.LoadState += NavigationHelper_LoadState;
                this.NavigationHelper.SaveState += NavigationHelper_SaveState;
            }
        }

        private void UnregisterInstanceEvents()
        {
            if (_eventsRegistered)
            {
                _eventsRegistered = false;
                this.NavigationHelper.LoadState -= NavigationHelper_LoadState;
                this.NavigationHelper.SaveState -= NavigationHelper_SaveState;
            }
        }

        #endregion Instance Event Registration

        #region Navigation

        /// <summary>
        /// Saves only a non-null Item, under the type-specific file name, so
        /// OnNavigatedToInternalAsync can read it back when the cache no longer has the item. As an
        /// async void handler, the event's raiser does not wait for the write to finish.
        /// </summary>
        protected virtual async void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            if (Item != null)
            {
                await FileUtils.WriteModelFile(kItemFilePathPrefix + this.GetType().ToString(), Item);
            }
        }

        protected virtual void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // A parameter that is not a string becomes null through the as cast, so
            // NavigationParameterToItem returns null and Item is cleared. Any exception is only
            // logged, and Item keeps its previous value.
            if (e.NavigationParameter != null)
            {
                try
                {
                    Item = NavigationParameterToItem(e.NavigationParameter as String);
                }
                catch (Exception ex)
                {
                    Logger.Debug("Exception caught loading state for detail page for {0}: {1}", e.NavigationParameter, ex);
                }
            }
        }
        
        protected override ObservableCollection<ICommandBarElement> GenerateDetailPageAppBarButtons()
        {
            // Buttons from this page's own list come first, and the base class buttons are
            // appended after them.
            ObservableCollection<ICommandBarElement> generated = GenerateAppBarItems(this.BottomAppBarButtons);
            foreach (ICommandBarElement baseButton in base.GenerateDetailPageAppBarButtons())
            {
                generated.Add(baseButton);
            }
            return generated;
        }
        
        protected override ObservableCollection<ICommandBarElement> GenerateDetailPageAppBarMenuItems()
        {
            ObservableCollection<ICommandBarElement> generated = GenerateAppBarItems(this.BottomAppBarMenus);
            foreach (ICommandBarElement baseButton in base.GenerateDetailPageAppBarMenuItems())
            {
                generated.Add(baseButton);
            }
            return generated;
        }

        /// <summary>
        /// Builds one command per requested id and sets its Name to that id so ClickHandler can
        /// route it. Each button is built inside its own try, so a failure, for example reading
        /// LikeIcon while Item is null, drops only that button with a warning.
        /// </summary>
        private ObservableCollection<ICommandBarElement> GenerateAppBarItems(IList<String> requestedButtons)
        {
            var generatedButtons = new ObservableCollection<ICommandBarElement>();
            if (requestedButtons != null)
            {
                foreach (string requestedButton in requestedButtons)
                {
                    try
                    {
                        ICommandBarElement genericButton;
                        // Like is the only action built as a toggle, so it can show whether the
                        // user already likes the item.
                        if (string.Equals(requestedButton, ActionButtonTypes.Like))
                        {
							AppBarToggleButton button = new AppBarToggleButton { Icon = Utils.FontUtils.IconForGlyph(Item.LikeIcon), Name = requestedButton, Label = ActionButtonTypes.GetLabel(requestedButton).ToLower() };
                            // The binding has Source set to the IsLikedByUser value and no Path,
                            // so the checked state is the value read when the button was built.
                            button.SetBinding(AppBarToggleButton.IsCheckedProperty, new Windows.UI.Xaml.Data.Binding { Mode = Windows.UI.Xaml.Data.BindingMode.OneWay, Source = Item.IsLikedByUser });
                            button.Click += ClickHandler;
							genericButton = button;
                        }
                        else
                        {
							AppBarButton button = new AppBarButton { Icon = Utils.FontUtils.IconForId(requestedButton), Name = requestedButton, Label = ActionButtonTypes.GetLabel(requestedButton).ToLower() };
                            button.Click += ClickHandler;
							genericButton = button;
                        }

                        generatedButtons.Add(genericButton);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Skipping AppBarButton due to exception: {0}", ex);
                    }
                }
            }
            return generatedButtons;
        }

        /// <summary>
        /// Central click handler for all items generated in the GenerateAppBarItems method.
        /// </summary>
        private void ClickHandler(object sender, RoutedEventArgs e)
        {
            // The sender's Name is the ActionButtonTypes id that GenerateAppBarItems assigned, so
            // ids without a case here are only logged.
            string name = ((ButtonBase)sender).Name;
            switch (name)
            {
                case ActionButtonTypes.Like:
                    LikeButtonClick(sender, e);
                    break;
                case ActionButtonTypes.Comment:
                    CommentsButtonClick(sender, e);
                    break;
                case ActionButtonTypes.Flip:
                    FlipButtonClick(sender, e);
                    break;
                case ActionButtonTypes.Share:
                    ShareButtonClick(sender, e);
                    break;
                case ActionButtonTypes.Report:
                    AppBarReportClick(sender, e);
                    break;
                case ActionButtonTypes.ViewOnWeb:
                    AppBarViewOnWebClick(sender, e);
                    break;
                case ActionButtonTypes.RemoveArticle:
                    AppBarRemoveArticleClick(sender, e);
                    break;
                case ActionButtonTypes.PromoteToCover:
                    AppBarPromoteToCoverClick(sender, e);
                    break;
                default:
                    Logger.Warn("Unhanded button: {0} clicked", name);
                    break;
            }
        }

        /// <summary>
        /// Runs on Loaded and again after user-magazine menus are added. Both command collections
        /// are cleared before they are filled, so rebuilding does not duplicate buttons.
        /// </summary>
        protected void CreateBottomAppBar()
        {
            var commandBar = EnsureAppBarExists();
            commandBar.Visibility = Visibility.Visible;

            // The maximum number of buttons on the app bar is 4 buttons - anything else is an overflow item
            // Create our iterables and make sure we write primary buttons first
            var primaryButtons = GenerateDetailPageAppBarButtons();
            var secondaryButtons = GenerateDetailPageAppBarMenuItems();
            // Each pass inserts the current first primary button at index 0 of the secondary list.
            // With primaries A B C D E F, A moves first and B is then put in front of it, so the
            // overflow starts B, A and the primary commands are C D E F.
            while (primaryButtons.Count > kMaxNumberAppBarButtons)
            {
                // Move first item -> last of secondary buttons
                secondaryButtons.Insert(0, primaryButtons.ElementAt(0));
                primaryButtons.RemoveAt(0);
            }

            // Add all primary buttons
            commandBar.PrimaryCommands.Clear();
            foreach (ICommandBarElement primaryButton in primaryButtons)
            {
                commandBar.PrimaryCommands.Add(primaryButton);
            }

            // Add Secondary buttons and menu items
            commandBar.SecondaryCommands.Clear();
            foreach (ICommandBarElement secondaryButton in secondaryButtons)
            {
                commandBar.SecondaryCommands.Add(secondaryButton);
            }
        }

        /// <summary>
        /// Converts the received navigation parameter, whose type is defined by the derived class, to an Item.
        /// </summary>
        public static Item NavigationParameterToItem(string navigationParameter)
        {
            // A cache hit returns the full cached Item. Otherwise a bare Item carrying only the id
            // is returned. Null or empty input returns null.
            Item item = null;
            if (!string.IsNullOrEmpty(navigationParameter))
            {
                // Try to find the item in the cache
                item = Item.Get(navigationParameter);

                // If not, it's an id. Create an item for it
                if (item == null)
                {
                    // Item nav params are now ids, but cached FeedSectionLinks used to store entire Items.
                    // This should only happen when upgrader from a older cache/state and is a corner case.
                    // This avoids a crash.
                    item = new Item { id = navigationParameter };
                }
            }
            return item;
        }

        /// <summary>
        /// Converts the received Item to a navigation parameter for deep-linking.
        /// </summary>
        public static string ItemToNavigationParameter(Item item)
        {
            // Caches the item only when none is stored under its id, so an existing cached entry
            // is kept. NavigationParameterToItem can then resolve the returned id back to the full
            // item.
            if (Item.Get(item.id) == null)
            {
                Item.Set(item);
            }
            return item.id;
        }

        public static string ItemToNavigationParameter(string itemId)
        {
            // The id already is the parameter, so it is passed through unchanged.
            return itemId;
        }
        
        protected virtual async Task<Dictionary<string, object>> GetItemViewedUsageData()
        {
            // The yield makes the method truly asynchronous, so overrides can await work. The base
            // class reports one flip and page 1, with milliseconds since StartUsageTimer.
            await Task.Yield();
            return new Dictionary<string, object> {
                { "flip_count", 1 },
                { "page_num", 1 },
                { "time_spent", GetUsageTimeSpent() },
            };
        }
        #endregion Navigation
        
        #region Page Lifecycle

        protected override void OnNavigatedToInternal(NavigationEventArgs e)
        {
            StartUsageTimer();
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            // Get Item from the NavigationHelper/Cache
            if (Item == null || e != null && e.Parameter != null && Item.Get(e.Parameter as string) == null)
            {
                Item = await FileUtils.ReadModelFile<Item>(kItemFilePathPrefix + this.GetType().ToString());
            }

            // Update the current app bar to contain buttons that depend on the page's item
            // Only applies to Details pages for items in user magazines
            if (Item != null)
            {
                // Only items whose section is a user magazine get the extra magazine menu items.
                Section sectionForItem = Section.Get(Item.sectionID);
                if (sectionForItem != null && sectionForItem.IsUserMagazine && BottomAppBarUserMagazineMenus != null)
                {
                    // Iterate over each UserMagazine menu item id.
                    // Only insert it at the beginning of BottomAppBarMenus if it isn't already present
                    // Perserves previously cached appbar items
                    foreach (string id in BottomAppBarUserMagazineMenus)
                    {
                        // Insertion at index 0 reverses order: with menus [M] and magazine ids [X,
                        // Y], the result is Y, X, M. The Contains check stops repeat navigations
                        // to the page from adding the same id again.
                        if (!BottomAppBarMenus.Contains(id))
                        {
                            BottomAppBarMenus.Insert(0, id);
                        }
                    }
                    // The bar was already built on Loaded, so it is rebuilt to show the newly
                    // added menu items.
                    CreateBottomAppBar();
                }
            }
        }

        protected override async void OnNavigatedFromInternal(NavigationEventArgs e)
        {
            if (this.ShouldEmitItemViewed)
            {
                // The usage data is awaited first, so overrides of GetItemViewedUsageData can
                // gather it asynchronously. The event is tagged with the "section" context.
                await Services.Usage.Instance.EmitItemViewed(this.Item, await GetItemViewedUsageData(), "section");
            }
        }
        
        protected override void GoBack()
        {
            // A back request first goes to an expanded flip flyout or collapses an expanded create
            // flyout on an ancestor. The page itself only navigates back when neither is expanded.
            if (PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneFlipFlyout.Instance.GoBack();
            }
            else if (PhoneCreateFlyout.IsInstanceExpandedOnAncestor(this))
            {
                PhoneCreateFlyout.Instance.Collapse();
                PhoneCreateFlyout.Instance.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                base.GoBack();
            }
        }

        #endregion Page Lifecycle

        #region Control Setup

        /// <summary>
        /// Launches a given url in the browser, then navigates back if needGoback is true.
        /// </summary>
        protected async void OpenUrlInBrowser(Uri uri, bool needGoback = true)
        {
            // launch the given url in the browser
            if (uri != null)
            {
                // A launch failure is only logged, and execution still reaches the optional
                // GoBack.
                try
                {
                    await Windows.System.Launcher.LaunchUriAsync(uri);
                }
                catch (Exception e)
                {
                    Logger.Warn("Exception when opening url in browser: {0}", e);
                }
            }
               
            // if needGoback is true, then navigate back now that launching the browser has finished
            //  default is true to preserve existing functionality on this page, but some child views (Item1920FullStretchView) will want this to be false
            if (needGoback)
            {
                GoBack();
            }
        }

        #endregion

        #region Actions

        protected override async void OnTargetApplicationChosen(DataTransferManager sender, TargetApplicationChosenEventArgs e)
        {
            // The share target's name is lowercased and reported with the "detail" context.
            await Usage.Instance.EmitItemShare(this.Item, e.ApplicationName.ToLower(), "detail");
        }

        protected void StartUsageTimer()
        {
            NavToTime = DateTime.UtcNow;
        }

        protected long GetUsageTimeSpent()
        {
            // Milliseconds since StartUsageTimer, truncated to a long; for example, 2.5 seconds
            // gives 2500.
            return (long)(DateTime.UtcNow - NavToTime).TotalMilliseconds;
        }

        protected async void NavigateBackAndRefresh(bool closeCover = false)
        {
            // Nothing happens unless both the Item and its section are found; in that case request
            // state and navigation are left as they were.
            if (this.Item != null)
            {
                Section section = Section.Get(this.Item.sectionID);
                if (section != null)
                {
                    // Flags the section's feed for refetch and clears its cached latest image, so
                    // the section shows the change after going back.
                    section.FeedFetcher.NeedsRefresh = true;
                    section.NeedsCloseCover = closeCover;
                    section.LatestItemImage = null;
                    section.hasLoadLatestItemImage = false;
                    // The user is reloaded before the request state is cleared and the page
                    // navigates back.
                    await User.Current.Load(false);
                    SetRequestState(false, false);
                    GoBack();
                }
            }
        }
        
        #endregion

        #region ItemAction Event Handlers

        /// <summary>
        /// Gets item related content (URI and/or HTML) for sharing.
        /// </summary>
        /// <param name="request">A DataRequest object in which to put the content to be shared.</param>
        /// <returns>`true` if the content was set, otherwise `false`.</returns>
        protected override bool GetShareContent(DataRequest request)
        {
            // Item-specific share content takes priority, and the base page's content is used only
            // when the helper set nothing.
            bool wasSet = ItemHelper.GetShareContent(this.Item, request);
            if (!wasSet)
            {
                wasSet = base.GetShareContent(request);
            }
            return wasSet;
        }

        // FLIP
        private void FlipButtonClick(object sender, RoutedEventArgs e)
        {
            if (this.AbsoluteCanvasControl != null)
            {
                ItemHelper.FlipButtonClick(this.Item, this.AbsoluteCanvasControl);
            }
        }

        // SHARE
        private void ShareButtonClick(object sender, RoutedEventArgs e)
        {
            ItemHelper.ShareButtonClick(this.Item);
        }

        // LIKE
        private void LikeButtonClick(object sender, RoutedEventArgs e)
        {
			ItemHelper.LikeButtonClick(Item, sender);
        }

        // COMMENTS
        private void CommentsButtonClick(object sender, RoutedEventArgs e)
        {
            ItemHelper.CommentsButtonClick(this.Item);
        }

        #endregion ItemAction Event Handlers

        #region AppBarActions

        // REPORT
        protected void AppBarReportClick(object sender, RoutedEventArgs e)
        {
            ItemHelper.AppBarReportClick(this.Item);
        }

        // VIEW ON WEB
        protected void AppBarViewOnWebClick(object sender, RoutedEventArgs e)
        {
            if (this.Item != null)
            {
               // false keeps this page open after the browser launches, instead of navigating
               // back.
               OpenUrlInBrowser(ConvertUtils.UriFromString(this.Item.sourceURL), false);
            }
        }

        // REMOVE
        protected void AppBarRemoveArticleClick(object sender, RoutedEventArgs e)
        {
            if (this.Item != null)
            {
                Section section = Section.Get(this.Item.sectionID);   
                // Removal is offered only for items in the user's own magazines.
                if (section != null && section.IsUserMagazine)
                {
                    string title = Strings.ClientStrings.Instance.Get("confirm_remove_item_title");
                    string message = String.Format(Strings.ClientStrings.Instance.Get("confirm_remove_item_message"), section.DisplayName);
                    var dialog = new MessageDialog(message, title);
                    // The remove command runs only if the user confirms. It looks up the magazine
                    // by the section's remote id and does nothing if it is not found.
                    dialog.Commands.Add(new UICommand(Strings.ClientStrings.Instance.Get("remove_button"), async command =>
                    {
                        Magazine magazine = User.Current.GetUserMagazine(section.remoteid);
                        if (magazine != null)
                        {
                            SetRequestState(true, true);
                            JToken responseObject = await Flap.RemoveArticle(Item.id, magazine.magazineTarget, "fenvodex");
                            // On failure an error dialog is shown and the request state is cleared
                            // here. On success NavigateBackAndRefresh takes over from this point.
                            if (!Response.IsSuccess(responseObject))
                            {
                                // REMOVE ARTICLE EXCEPTION
                                string errorTitle = Fenvodex.Strings.ClientStrings.Instance.Get("error");
                                string errorMessage = string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("error_delete_item"));
                                var errorDialog = new MessageDialog(errorMessage, errorTitle);
                                errorDialog.Commands.Add(new UICommand(Strings.ClientStrings.Instance.Get("ok_button")));
                                Device.DialogManager.Show(errorDialog, false);
                                SetRequestState(false, false);
                            }
                            else
                            {
                                NavigateBackAndRefresh();
                            }
                        }
                    }));
                    // Cancel has no handler, so dismissing the dialog changes nothing.
                    dialog.Commands.Add(new UICommand(Strings.ClientStrings.Instance.Get("cancel_button")));
                    Device.DialogManager.Show(dialog, false);
                }
            }
        }

        // PROMOTE TO COVER
        protected async void AppBarPromoteToCoverClick(object sender, RoutedEventArgs e)
        {
            if (this.Item != null)
            {
                Section section = Section.Get(this.Item.sectionID);
                if (section != null && section.IsUserMagazine)
                {
                    Magazine magazine = User.Current.GetUserMagazine(section.remoteid);
                    if (magazine != null)
                    {
                        // The item's original large display URL is sent when it has a display
                        // image, otherwise an empty string.
                        SetRequestState(true, false);
                        var responseObject = await Flap.PromoteToCover(Item.id, magazine.magazineTarget, Item.DisplayImage != null ? Item.DisplayImage.OriginalLargeDisplayUrlWithFallback : "");
                        if (Response.IsSuccess(responseObject))
                        {
                            // Magazines are reloaded before navigating back, and passing true sets
                            // NeedsCloseCover on the section. On failure only the request state is
                            // cleared and the page stays open.
                            await User.Current.LoadMagazines();
                            NavigateBackAndRefresh(true);
                        }
                        else
                        {
                            SetRequestState(false, false);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
