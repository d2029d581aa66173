/*
 * Shows one section or magazine in SectionView, looked up from the navigation parameter, and runs
 * the app bar actions for it: follow or subscribe, pin to Start, refresh, report, and delete,
 * edit, reset or upload a cover for the user's own magazines. Setup waits until both the Loaded
 * event and NavigationHelper's LoadState have happened, so the saved scroll position and cover
 * state can be passed to the view in a single InitWithSection call. Cover upload runs in stages:
 * the file picker, then UpdateCoverImageUrl with the picked file, then a one-shot window Activated
 * handler that offers save or cancel, and finally the upload and promote calls. Back presses first
 * close an open flyout or the cover before leaving the page.
 */
using Fenvodex.Common;
using Fenvodex.Controls;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;
using Fenvodex.Views.Items;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Core;
using Windows.UI.Popups;

namespace Fenvodex.Views
{
	public sealed partial class SectionPage : BasePage
	{
		/// <summary>
		/// Guards against attaching the NavigationHelper handlers twice, because both the
		/// constructor and Loaded call RegisterInstanceEvents; Unloaded detaches them so a page
		/// that is loaded again attaches exactly once.
		/// </summary>
		private bool _eventsRegistered;

		/// <summary>
		/// Restored from page state in LoadState and passed to InitWithSection; with no saved state
		/// they keep their defaults of 0, null and false.
		/// </summary>
		private double _pendingScrollOffset;
		private string _pendingScrollItemId;
		private bool _pendingCoverOpen;
		/// <summary>
		/// Initialize needs both of these flags set, and _isInitialized then stays true, so later
		/// Loaded events never call InitWithSection again.
		/// </summary>
		private bool _isLoaded;
		private bool _isLoadedPageState;
		private bool _isInitialized;

		/// <summary>
		/// The picked cover file, kept between UpdateCoverImageUrl, the Activated prompt and the
		/// confirm handler that uploads it.
		/// </summary>
		private StorageFile _pendingUploadCoverImage = null;

		/// <summary>
		/// These keys are written in SaveState and read back in LoadState, so the two must use the
		/// same names.
		/// </summary>
		private const string kPageStateScrollItemId = "ScrollItemId";
		private const string kPageStateScrollOffset = "ScrollOffset";
		private const string kPageStateCoverOpen = "CoverOpen";

		/// <summary>
		/// Set in LoadState from the navigation parameter; the click handlers dereference it, so
		/// they depend on LoadState having run with a parameter.
		/// </summary>
		public Section Section { get; set; }

		public SectionPage()
		{
			this.InitializeComponent();
			// Registering here as well as in Loaded attaches the handlers before the first
			// LoadState arrives; Initialize copes with either order of Loaded and LoadState.
			this.RegisterInstanceEvents();
			this.Loaded += SectionPage_Loaded;
			this.Unloaded += SectionPage_Unloaded;
		}

		private bool FollowButtonShouldBeChecked
		{
			get
			{
				// The section counts as followed if its remote id is subscribed or its service and
				// user id are followed.
				return User.Current.IsSubscribed(this.Section.remoteid) || User.Current.IsFollowing(this.Section.service, this.Section.userid);
			}
		}

		private void SectionPage_Loaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			this.RegisterInstanceEvents();

			_isLoaded = true;
			Initialize();
		}

		private void SectionPage_Unloaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			this.UnregisterInstanceEvents();
		}

		private void RegisterInstanceEvents()
		{
			if (!_eventsRegistered)
			{
				_eventsRegistered = true;
				this.NavigationHelper.LoadState += this.NavigationHelper_LoadState;
				this.NavigationHelper.SaveState += this.NavigationHelper_SaveState;
			}
		}
		private void UnregisterInstanceEvents()
		{
			if (_eventsRegistered)
			{
				_eventsRegistered = false;
				this.NavigationHelper.LoadState -= this.NavigationHelper_LoadState;
				this.NavigationHelper.SaveState -= this.NavigationHelper_SaveState;
			}
		}

		/// <summary>
		/// Whatever is saved here comes back through LoadState on return navigation, so the view
		/// reopens at the same item, offset and cover state.
		/// </summary>
		private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
		{
			if (this.SectionView != null)
			{
				e.PageState.Add(kPageStateScrollItemId, this.SectionView.CurrentItemIdToRestore);
				e.PageState.Add(kPageStateScrollOffset, this.SectionView.CurrentScrollOffset);
				e.PageState.Add(kPageStateCoverOpen, this.SectionView.CurrentCoverIsOpen);
			}
		}

		/// <summary>
		/// Adds a message strip to the base request state: "deleting" when isDeleting is true,
		/// otherwise "saving"; the strip is hidden again when the request ends.
		/// </summary>
		protected override void SetRequestState(bool isInProgress, bool isDeleting = false)
		{
			base.SetRequestState(isInProgress, isDeleting);
			if (isInProgress)
			{
				MessageText.Text = ClientStrings.Instance.Get(isDeleting ? "deleting" : "saving");
				MessageBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
			}
			else
			{
				MessageBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
			}
		}

		/// <summary>
		/// _isLoadedPageState is set only after the pin-state await finishes, so InitWithSection
		/// cannot run before the pending scroll values are restored. If the parameter is null,
		/// Section is not assigned but Initialize still runs.
		/// </summary>
		private async void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
		{
			if (e.NavigationParameter != null)
			{
				this.Section = Section.Get(e.NavigationParameter as string);

				bool subscribe = this.FollowButtonShouldBeChecked;
				this.AppBarFollowButton.IsChecked = subscribe;
				this.AppBarFollowButton.Label = ClientStrings.Instance.Get(subscribe ? "add_section_to_toc_added_label" : "add_section_to_toc_button_label").ToLower();

				bool isPinnedToStart = await PinToStartHelper.IsPinnedToStart(this.Section);
				this.AppBarPinButton.IsChecked = isPinnedToStart;
				this.AppBarPinButton.Label = ClientStrings.Instance.Get(isPinnedToStart ? "pinned_to_start" : "pin_to_start").ToLower();

				// This one flag, true only for the user's own magazines, shows or hides all four
				// magazine-owner buttons together.
				bool isReportable = this.Section.IsUserMagazine;
				this.AppBarDeleteMagazineButton.Visibility = isReportable ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
				this.AppBarResetCoverButton.Visibility = isReportable ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
				this.AppBarEditMagazineButton.Visibility = isReportable ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
				this.AppBarUploadCoverButton.Visibility = isReportable ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;

				// Each key is read only if present; the casts rely on SaveState having stored a
				// string, a double and a bool.
				if (e.PageState != null)
				{
					if (e.PageState.ContainsKey(kPageStateScrollItemId))
						this._pendingScrollItemId = (string)e.PageState[kPageStateScrollItemId];
					if (e.PageState.ContainsKey(kPageStateScrollOffset))
						this._pendingScrollOffset = (double)e.PageState[kPageStateScrollOffset];
					if (e.PageState.ContainsKey(kPageStateCoverOpen))
						this._pendingCoverOpen = (bool)e.PageState[kPageStateCoverOpen];
				}
			}

			_isLoadedPageState = true;
			Initialize();
		}

		/// <summary>
		/// Called from both Loaded and LoadState, and whichever comes second does the work. For
		/// example, if Loaded fires first, it sets _isLoaded and returns here without effect;
		/// LoadState then sets its flag and initializes the view.
		/// </summary>
		private void Initialize()
		{
			if (_isLoaded && _isLoadedPageState && !_isInitialized)
			{
				this.SectionView.InitWithSection(this.Section, _pendingScrollItemId, _pendingScrollOffset, _pendingCoverOpen);
				_isInitialized = true;
			}
		}

		/// <summary>
		/// closeCover is passed to the view; the reset-cover path passes true so the new cover is
		/// shown closed.
		/// </summary>
		public void Refresh(bool closeCover = false)
		{
			if (this.SectionView != null)
			{
				this.SectionView.Refresh(closeCover);
			}
		}

		private void AppBarRefresh_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			this.Refresh(false);
		}

		private void AppBarReport_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			InappropriateContentReporter.Instance.ReportSection(this.Section);
		}

		private void AppBarBackToTop_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			if (this.SectionView != null)
			{
				this.SectionView.ScrollToTop();
			}
		}

		private async void AppBarPin_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			if (this.Section != null)
			{
				await PinToStartHelper.PinToStart(this.Section);
				// The tile state is queried again rather than assumed, so the button shows the
				// real state even when pinning did not take.
				bool isPinnedToStart = await PinToStartHelper.IsPinnedToStart(this.Section);
				this.AppBarPinButton.IsChecked = isPinnedToStart;
				this.AppBarPinButton.Label = ClientStrings.Instance.Get(isPinnedToStart ? "pinned_to_start" : "pin_to_start").ToLower();
			}
		}

		private void AppBarDeleteMagazineButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			string heading = ClientStrings.Instance.Get("delete_section_alert_title");
			string message = String.Format(ClientStrings.Instance.Get("delete_section_alert_message_format"), this.Section.DisplayName);
			var confirmation = new MessageDialog(message, heading);
			// The delete callback shows the "deleting" strip while the request runs; on success
			// the page navigates back because the magazine is gone, otherwise it reuses the
			// captured variables to show an error dialog.
			confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("delete_magazine_tooltip"), async (command) =>
			{
				this.SetRequestState(true, true);
				bool wasDeleted = await User.Current.DeleteMagazine(this.Section.remoteid);
				this.SetRequestState(false, false);
				if (wasDeleted)
				{
					base.GoBack();
				}
				else
				{
					heading = ClientStrings.Instance.Get("error");
					message = String.Format(ClientStrings.Instance.Get("error_delete_magz"));

					confirmation = new MessageDialog(message, heading);
					confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
					DialogManager.Show(confirmation);
				}
			}));
			confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
			DialogManager.Show(confirmation);
		}

		private void AppBarResetCoverButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			string heading = ClientStrings.Instance.Get("reset_cover_alert_title");
			string message = ClientStrings.Instance.Get("reset_cover_alert_message");
			var confirmation = new MessageDialog(message, heading);
			confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("reset_cover_button"), async (command) =>
			{
				// If no user magazine matches the remote id, the command does nothing and no
				// progress strip appears.
				Magazine magazine = User.Current.GetUserMagazine(this.Section.remoteid);
				if (magazine != null)
				{
					this.SetRequestState(true);
					JToken response = await Flap.ResetCover(magazine.magazineTarget);

					if (Response.IsSuccess(response))
					{
						// Reload user magazines...						
						await User.Current.Load(false);
						if (this.SectionView != null) this.SectionView.Refresh(true);

						this.SetRequestState(false);
					}
					else
					{
						this.SetRequestState(false);
					}
				}	
			}));
			confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
			DialogManager.Show(confirmation);
		}

		private void AppBarEditMagazineButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			if (User.Current.Magazines != null)
			{
				foreach (Magazine magazine in User.Current.Magazines)
				{
					// Opens the create flyout on AbsoluteCanvas in edit mode for the matching
					// magazine; with no magazine list or no match, nothing happens.
					if (String.Equals(magazine.remoteid, this.Section.remoteid))
					{
						PhoneCreateFlyout.Instance.ExpandOnParent(this.AbsoluteCanvas);
						PhoneCreateFlyout.Instance.UpdateEditedMagazine(magazine);
					}
				}
			}
		}

		private async void AppBarFollow_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			// IsChecked is a nullable bool, so comparing with true treats null as an unfollow.
			await this.ChangeFollowState(this.AppBarFollowButton.IsChecked == true);
		}

		/// <summary>
		/// Updates only the UI, keeping the view's follow button and the app bar button in step; it
		/// makes no server call.
		/// </summary>
		private void SetFollowState(bool subscribe)
		{
			if (this.SectionView != null)
			{
				this.SectionView.ChangeFollowState(subscribe);
			}
			this.AppBarFollowButton.IsChecked = subscribe;
			this.AppBarFollowButton.Label = ClientStrings.Instance.Get(subscribe ? "add_section_to_toc_added_label" : "add_section_to_toc_button_label").ToLower();
		}

		private async Task ChangeFollowState(bool subscribe)
		{
			// Subscribing updates the UI at once and shows a toast for 3000 ms before the server
			// call; remote ids containing the user marker are followed as users, all others are
			// subscribed.
			if (subscribe)
			{
				this.SetFollowState(subscribe);
				MessageToast.Instance.AttachToParent(this.AbsoluteCanvas);
				MessageToast.Instance.SetSimpleMessage(String.Format(ClientStrings.Instance.Get("section_subscribed_toast_message_format"), this.Section.DisplayName, ClientStrings.Instance.Get("cover_stories_section_name")));
				MessageToast.Instance.Show(3000);

				if (this.Section.remoteid.IndexOf("fenvodex/user%2F") != -1)
				{
					await User.Current.Follow(new Follow(this.Section));
				}
				else
				{
					User.Current.Subscribe(new Subscription(this.Section), true);
				}
			}
			else
			{
				// Unfollowing asks for confirmation first; the button state is set only by the two
				// dialog handlers below.
				var confirmation = new MessageDialog(String.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), this.Section.DisplayName), ClientStrings.Instance.Get("remove_subscription_alert_title"));
				confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), this.CommandInvokedHandler_UnfollowCancel));
				confirmation.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), this.CommandInvokedHandler_UnfollowComfirm));
				DialogManager.Show(confirmation);
			}
		}

		private void CommandInvokedHandler_UnfollowCancel(IUICommand command)
		{
			// The user's tap already unchecked the toggle, so cancelling has to check it again.
			this.SetFollowState(true);
		}

		private async void CommandInvokedHandler_UnfollowComfirm(IUICommand command)
		{
			// The UI is switched off first, then the same remote-id marker test picks unfollow or
			// unsubscribe.
			this.SetFollowState(false);
			if (this.Section.remoteid.IndexOf("fenvodex/user%2F") != -1)
			{
				await User.Current.Unfollow(this.Section.remoteid, this.Section.authorUsername, this.Section.service, this.Section.userid);
			}
			else
			{
				User.Current.Unsubscribe(this.Section.remoteid);
			}
		}

		private void SectionView_ItemFlipped(object sender, ItemActionEventArgs e)
		{
			// Passes the flipped item and the canvas to ItemHelper so its flyout can open there; a
			// null item is ignored.
			if (e.Item != null)
			{
				ItemHelper.FlipButtonClick(e.Item, this.AbsoluteCanvas);
			}
		}

		private async void SectionView_FollowButtonChecked(object sender, EventArgs e)
		{
			// The view's own follow button goes through the same path as the app bar button, so
			// both behave the same.
			await this.ChangeFollowState(true);
		}

		private async void SectionView_FollowButtonUnchecked(object sender, EventArgs e)
		{
			await this.ChangeFollowState(false);
		}

		protected override bool CanGoBack()
		{
			// Returns true while a flyout or the cover is open, so the back press reaches GoBack
			// and closes them first, in the same order GoBack checks them.
			if (PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this))
			{
				return true;
			}
			if (PhoneCreateFlyout.IsInstanceExpandedOnAncestor(this))
			{
				return true;
			}
			if (this.SectionView.CurrentCoverIsOpen)
			{
				return true;
			}
			return base.CanGoBack();
		}

		protected override void GoBack()
		{
			// Order matters: the flip flyout, then the create flyout, then the cover, then real
			// navigation. An open cover during a request falls through to base.GoBack.
			if (PhoneFlipFlyout.IsInstanceExpandedOnAncestor(this))
			{
				PhoneFlipFlyout.Instance.GoBack();
			}
			else if (PhoneCreateFlyout.IsInstanceExpandedOnAncestor(this))
			{
				PhoneCreateFlyout.Instance.Collapse(450);
			}
            else if (this.SectionView.CurrentCoverIsOpen && !_requestInProgress)
			{
				this.SectionView.CloseCover();
			}
			else
			{
				base.GoBack();
			}
		}

		protected override bool GetShareContent(DataRequest request)
		{
			// Shares the item last shared from the view if ItemHelper can build content for it;
			// otherwise the base page's content is used.
			if (ItemHelper.GetShareContent(this.SectionView.LastSharedItem, request))
			{
				return true;
			}
			return base.GetShareContent(request);
		}

		protected async override void OnTargetApplicationChosen(DataTransferManager sender, TargetApplicationChosenEventArgs e)
		{
			// Records the share with the chosen app's name in lower case and "section" as the
			// source.
			await Usage.Instance.EmitItemShare(this.SectionView.LastSharedItem, e.ApplicationName.ToLower(), "section");
		}

		private void AppBarUploadCoverButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			try
			{
				FileOpenPicker filePicker = new FileOpenPicker();
				filePicker.FileTypeFilter.Add(".png");
				filePicker.FileTypeFilter.Add(".jpg");
				filePicker.FileTypeFilter.Add(".jpeg");
				filePicker.FileTypeFilter.Add(".gif");
				filePicker.FileTypeFilter.Add(".tiff");
				filePicker.FileTypeFilter.Add(".bmp");
				filePicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
				filePicker.ViewMode = PickerViewMode.Thumbnail;

				// The picked file does not come back to this method; UpdateCoverImageUrl takes a
				// chosen file. Any failure while launching the picker is logged and shown as a
				// bad-image dialog.
				filePicker.PickSingleFileAndContinue();
			}
			catch (Exception exc)
			{
				// Encountered an error launching the FileOpenPicker.
				Logger.Warn("Exception occurred using FileOpenPicker: {0}", exc);
				String message = ClientStrings.Instance.Get("upload_bad_image");
				var confirmation = new MessageDialog(message);
				DialogManager.Show(confirmation);
			}
		}

		public void UpdateCoverImageUrl(StorageFile file)
		{
			// A null file does nothing. Otherwise the file is stored and shown as a preview, an
			// open cover is closed if no request is running, and the save prompt waits for the
			// next window activation.
			if (file != null)
			{
				if (this.SectionView != null)
				{
					_pendingUploadCoverImage = file;
					this.SectionView.UpdateCoverImage(file);

					// image picker ui changes cover image stuff...
					if (this.SectionView.CurrentCoverIsOpen && !_requestInProgress)
					{
						this.SectionView.CloseCover();
					}
				}

				// show changed editing option menu...
				Windows.UI.Xaml.Window.Current.Activated += Current_Activated;
			}
		}

		private async void Current_Activated(object sender, WindowActivatedEventArgs e)
		{			
			// Unregister event handler...	
			Windows.UI.Xaml.Window.Current.Activated -= this.Current_Activated;

			if (_pendingUploadCoverImage != null)
			{
				// Show edit cover options...
				var menu = new PopupMenu();
				menu.Commands.Add(new UICommand(ClientStrings.Instance.Get("save changes"), this.CommandInvokedHandler_ConfirmSaveChanges));
				menu.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), this.CommandInvokedHandler_CancelSaveChanges));
				// The menu is anchored to a zero-size rectangle at x 0 and y equal to the window
				// height, which is the bottom-left corner. A null result means the menu closed
				// with no choice, and the preview is reverted as Cancel would do.
				var command = await menu.ShowForSelectionAsync(new Windows.Foundation.Rect(new Windows.Foundation.Point(0, Windows.UI.Xaml.Window.Current.CoreWindow.Bounds.Height), new Windows.Foundation.Size(0, 0)));
				if (command == null)
				{
					this.SectionView.ResetCoverImage();
				}
			}
		}

		private async void CommandInvokedHandler_ConfirmSaveChanges(IUICommand command)
		{
			// Upload new cover image...
			this.SetRequestState(true);
			if (this._pendingUploadCoverImage != null)
			{
				// An empty result means the upload failed, and nothing more is tried. On success
				// the file is promoted to the magazine's cover, magazines are reloaded and the
				// feed is marked for refresh.
				string file = await Flap.UploadCoverImage(this._pendingUploadCoverImage);
				if (!String.IsNullOrEmpty(file))
				{
					Magazine magazine = User.Current.GetUserMagazine(this.Section.remoteid);
					if (magazine != null)
					{
						JToken response = await Flap.PromoteToCover(magazine.magazineTarget, file);
						if (Response.IsSuccess(response))
						{
							// Reload user magazines...
							await User.Current.LoadMagazines();

							this.Section.FeedFetcher.NeedsRefresh = true;
						}
					}				
				}
			}
			// The strip is cleared here whether or not the upload and the promotion succeeded.
			this.SetRequestState(false);
		}

		private void CommandInvokedHandler_CancelSaveChanges(IUICommand command)
		{
			// Reverts the previewed image to the magazine's current cover.
			this.SectionView.ResetCoverImage();
		}
	}
}
