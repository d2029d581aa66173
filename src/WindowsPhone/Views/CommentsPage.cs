/*
 * Displays an item's commentary (comments, likes, and reflip and like counts) and lets the current
 * user post a comment on it. When the page loads it either reuses commentary already attached to
 * the item or awaits Item.LoadCommentary. UpdateMetrics then sorts the entries into the bound
 * collections and sets the count texts, and UpdateUIState shows exactly one of loading, error or
 * content from IsLoading and IsFailed. Posting a comment first checks that the user is connected
 * to the item's social service. It then adds a locally built comment to the list on screen and to
 * the item, and only after that sends the reply, emitting a usage event if the reply succeeds.
 */
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Extensions;
using Fenvodex.Models;
using User = Fenvodex.Models.User;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Image = Fenvodex.Models.Image;

namespace Fenvodex.Views
{
	public sealed partial class CommentsPage : DetailPage
	{
		/// <summary>
		/// Set once the login prompt has appeared from focusing the comment box, so focusing again
		/// does not reopen it; submitting still checks login every time.
		/// </summary>
		private bool loginErrorShown;

		public CommentsPage()
		{
			this.Comments = new ObservableCollection<CommentaryItem>();
			this.Likes = new ObservableCollection<CommentaryItem>();
			this.Flips = new ObservableCollection<CommentaryItem>();
			this.BottomAppBarButtons = new List<string>()
			{
				"winshare",
			};
			this.BottomAppBarMenus = new List<string>()
			{
				"flag_inappropriate",
			};
			this.InitializeComponent();
			// Loading of the commentary and the first visibility update wait for the Loaded event
			// rather than running in the constructor.
			this.Loaded += CommentsPage_Loaded;
		}

		public bool IsLoading
		{
			get;
			private set;
		}

		public bool IsFailed
		{
			get;
			private set;
		}

		public bool IsStatus
		{
			get;
			private set;
		}

		public ObservableCollection<CommentaryItem> Comments
		{
			get;
			private set;
		}

		public ObservableCollection<CommentaryItem> Likes
		{
			get;
			private set;
		}

		public ObservableCollection<CommentaryItem> Flips
		{
			get;
			private set;
		}

		public Uri UserAvatarUri
		{
			get
			{
				return User.Current.AvatarUri;
			}
		}

		/// <summary>
		/// Falls back to the body text when the title is null or empty, which is the same condition
		/// CommentsPage_Loaded uses for IsStatus; returns null without an item.
		/// </summary>
		public string TextToDisplay
		{
			get
			{
				if (this.Item != null)
				{
					if (!string.IsNullOrEmpty(this.Item.title))
					{
						return this.Item.title;
					}
                    return this.Item.text;
                }
				return null;
			}
		}

		private string ResolveOid()
		{
			if (base.Item != null)
			{
				return base.Item.Oid;
			}
			return null;
		}

        /// <summary>
        /// Takes one of three paths: reuse cached commentary, fail at once when there is no oid, or
        /// show the spinner and await a network load.
        /// </summary>
        private async void CommentsPage_Loaded(object sender, RoutedEventArgs e)
        {

            this.IsStatus = this.Item != null && string.IsNullOrEmpty(this.Item.title);
            // Only untitled (status) items ask the base page to emit an item-viewed event.
            this.ShouldEmitItemViewed = this.IsStatus;

            string oid = null;
            if (base.Item != null)
            {
                oid = this.ResolveOid();
            }
            // Commentary already on the item is shown without any request.
            if (base.Item != null && base.Item.Commentary != null)
            {
                this.IsFailed = false;
                this.IsLoading = false;
                this.UpdateMetrics(this.Item.Commentary);
                this.UpdateUIState();
                return;
            }
            // With no item or no oid nothing can be loaded, so the page goes straight to the error
            // state.
            if (string.IsNullOrEmpty(oid))
            {
                this.IsFailed = true;
                this.IsLoading = false;
                this.UpdateUIState();
                return;
            }
            this.IsFailed = false;
            this.IsLoading = true;
            this.UpdateUIState();
            await base.Item.LoadCommentary();
            // A null Commentary after the await counts as failure; UpdateMetrics still runs with
            // null so the lists are cleared and both count texts are emptied.
            this.IsFailed = (this.Item.Commentary == null);
            this.IsLoading = false;
            this.UpdateMetrics(this.Item.Commentary);
            this.UpdateUIState();
        }

		/// <summary>
		/// Writes the commentary back onto Item, so a null argument also clears the item's cached
		/// commentary. The lists are rebuilt by type; for example entries typed comment, like and
		/// share add one comment and one like, and the share entry is logged and skipped, as is a
		/// null type.
		/// </summary>
		public void UpdateMetrics(Commentary commentary)
		{
            
            this.Item.Commentary = commentary;
			this.Comments.Clear();
			this.Likes.Clear();
			this.Flips.Clear();

			if (commentary != null)
			{
				if (commentary.commentary != null)
				{
					foreach (CommentaryItem current in commentary.commentary)
					{
						string text = current.type;
						if (text != null)
						{
							if (text == "comment")
							{
								this.Comments.Add(current);
								continue;
							}
							if (text == "like")
							{
								this.Likes.Add(current);
								continue;
							}
						}
						Logger.Debug(new object[]
						{
							"Unknown commentary item type {0} found. Skipping.",
							current.type
						});
					}
				}
			}
            // Only clears the flag; visibility is not refreshed here, so callers follow with
            // UpdateUIState.
            this.IsLoading = false;
            string textAndVisibility = string.Empty;
			// Number picks the singular or plural format key from the count; an absent count
			// passes an empty string instead.
			if (commentary != null && commentary.shareCount.HasValue)
			{
				textAndVisibility = ClientStrings.Instance.Number(commentary.shareCount.Value, "reflip_single_inline_format", "reflips_multiple_inline_format");
			}
			this.FlipCountTextBlock.SetTextAndVisibility(textAndVisibility);
			textAndVisibility = string.Empty;
			if (commentary != null && commentary.likeCount.HasValue)
			{
				textAndVisibility = ClientStrings.Instance.Number(commentary.likeCount.Value, "liked_this_inline_n_person_format", "liked_this_inline_n_people_format");
			}
			this.LikeCountTextBlock.SetTextAndVisibility(textAndVisibility);
		}

		/// <summary>
		/// Loading takes priority over failure, and failure over content, so a stale error message
		/// never shows under the spinner.
		/// </summary>
		private void UpdateUIState()
		{
			if (this.IsLoading)
			{
				this.LoadingGrid.Visibility = Visibility.Visible;
				this.LoadingSpinner.IsEnabled = true;
				this.ErrorTextBlock.Visibility = Visibility.Collapsed;
				this.EmptyTextBlock.Visibility = Visibility.Collapsed;
				this.CommentFooter.Visibility = Visibility.Collapsed;
				return;
			}
			this.LoadingGrid.Visibility = Visibility.Collapsed;
			this.LoadingSpinner.IsEnabled = false;
			if (this.IsFailed)
			{
				this.ErrorTextBlock.Visibility = Visibility.Visible;
				this.EmptyTextBlock.Visibility = Visibility.Collapsed;
				this.CommentFooter.Visibility = Visibility.Collapsed;
				return;
			}
			this.ErrorTextBlock.Visibility = Visibility.Collapsed;
			// The empty message shows only when all three lists are empty; for example 0 comments
			// and 2 likes hide it.
			this.EmptyTextBlock.Visibility = ((this.Flips.Count > 0 || this.Likes.Count > 0 || this.Comments.Count > 0) ? Visibility.Collapsed : Visibility.Visible);
			// The reply footer also needs the item to allow replies, not just a successful load.
			this.CommentFooter.Visibility = ((this.Item != null && this.Item.CanReply) ? Visibility.Visible : Visibility.Collapsed);
		}

		private void Flips_ItemClick(object sender, ItemClickEventArgs e)
		{
			CommentaryItem commentaryItem = e.ClickedItem as CommentaryItem;
			if (commentaryItem != null && commentaryItem.MagazineSectionLink != null)
			{
				// Entries without a magazine section link ignore the click.
				App.NavigateToSectionPageIfNeeded(commentaryItem.MagazineSectionLink.remoteid, false);
			}
		}

		private void Avatar_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			FrameworkElement frameworkElement = sender as FrameworkElement;
			if (frameworkElement != null)
			{
				CommentaryItem commentaryItem = frameworkElement.Tag as CommentaryItem;
				string text = null;
				if (commentaryItem != null)
				{
					text = commentaryItem.AuthorRemoteId;
					// Fallback for the user's own entries that lack an author remote id: the ids
					// are compared as strings, and the profile section id is built from the
					// current user's id.
					if (string.IsNullOrEmpty(text) && string.Equals(commentaryItem.userid, User.Current.Id.ToString()))
					{
						text = Section.RemoteIdForUserProfile(User.Current.Id);
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					App.NavigateToSectionPageIfNeeded(text, false);
				}
			}
		}

		private void CommentBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Keeps the submit button hidden while the box is empty, which is why the button path
			// needs no emptiness check of its own.
			this.SubmitButton.Visibility = (string.IsNullOrEmpty(this.CommentBox.Text) ? Visibility.Collapsed : Visibility.Visible);
		}

		private void CommentBox_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!this.loginErrorShown && this.CheckServiceLoginPrompted())
			{
				this.loginErrorShown = true;
			}
		}

		private void CommentBox_LostFocus(object sender, RoutedEventArgs e)
		{
		}

		private void CommentBox_KeyUp(object sender, KeyRoutedEventArgs e)
		{
			// Search and Enter both submit, but only with non-empty text.
			if (e.Key == VirtualKey.Search || e.Key == VirtualKey.Enter)
			{
				if (!string.IsNullOrEmpty(this.CommentBox.Text))
				{
					this.UserSubmittedComment();
				}
			}
		}

		private void CommentAvatar_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
		}

		private void SubmitButton_PointerPressed(object sender, PointerRoutedEventArgs e)
		{
			// The filled glyph is pressed feedback; the release handler restores the outline glyph
			// before submitting.
			this.SubmitButton.Glyph = FontUtils.GlyphForId("checkmark", FontUtils.GlyphType.Filled);
		}

		private void SubmitButton_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			this.SubmitButton.Glyph = FontUtils.GlyphForId("checkmark", FontUtils.GlyphType.Border);
			this.UserSubmittedComment();
		}

		private void UserSubmittedComment()
		{
			// When the login prompt is shown the typed text stays in the box, so it can be sent
			// after connecting.
			if (this.CheckServiceLoginPrompted())
			{
				return;
			}
			base.Focus(FocusState.Programmatic);
            // Built from the current user's details and the current time so it can be shown at
            // once, before the server replies.
            var cmt = new CommentaryItem
			{
				authorDisplayName = User.Current.Name,
				userid = User.Current.Id.ToString(),
				authorImage = new Image
				{
					mediumURL = User.Current.ProfileImageUrl
				},
                text = this.CommentBox.Text,
                dateCreated = DateUtils.TimeSinceEpoch(),
                type= "comment"
			};

			// update the elapsed-time display values on all existing comments so that we get
			// proper sorting between existing ones and the new ones.
			foreach (CommentaryItem current in this.Comments)
			{
				current.UpdateDisplayDate();
			}

			// add the new comment to our display
			this.Comments.Add(cmt);

			// and to our item
			if (this.Item.Commentary.commentary == null)
			{
				this.Item.Commentary.commentary = new List<CommentaryItem>();
			}
			this.Item.Commentary.commentary.Add(cmt);

			// Clearing the text raises TextChanged as well, but the button is collapsed directly
			// here too.
			this.CommentBox.Text = string.Empty;
			this.SubmitButton.Visibility = Visibility.Collapsed;

			// reset/update UI state
			this.UpdateUIState();

			// scroll to the bottom so the new comment is shown
			this.ContentScrollViewer.ChangeView(null, new double?(this.ContentScrollViewer.ExtentHeight), null);

			// Runs after the local update, so the new comment stays on screen whatever the server
			// answers.
			this.SubmitComment(cmt);
		}

        private bool CheckServiceLoginPrompted()
        {
            // The attribution item's service wins over the item's own. A null or empty service
            // never prompts, and any connected account for that service skips the prompt.
            var service = this.Item.AttributionItem.SocialService ?? this.Item.SocialService;
            var userService = User.Current.FindService(service);
            if (userService == null && !string.IsNullOrEmpty(service))
            {
                var message = string.Format(ClientStrings.Instance.Get("login_alert_reply_msg_format"),
                    Fenvodex.Models.Service.DisplayNameForService(service));
                var prompt = new MessageDialog(message, ClientStrings.Instance.Get("login_alert_title"));
                prompt.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
                // Login opens the service login page in connect mode for that service; cancel just
                // closes the dialog.
                prompt.Commands.Add(new UICommand(ClientStrings.Instance.Get("login_button"), (IUICommand) =>
                    {
                        var args = new Dictionary<string, string>();
                        args["service"] = service;
                        args["type"] = "connect";
                        App.NavigateToPageIfNeeded(typeof(ServiceLoginPage), args);
                    }));
                DialogManager.Show(prompt, false);
                // True tells the caller that a prompt is showing and it should stop.
                return true;
            }

            return false;
        }

		private void AppBarReport_Click(object sender, RoutedEventArgs e)
		{
			Views.Items.ItemHelper.AppBarReportClick(this.Item);
		}

		private void AppBarShare_Click(object sender, RoutedEventArgs e)
		{
			SystemShare.ShowShareUI();
		}

		protected override bool GetShareContent(DataRequest request)
		{
			// Item-specific share content is tried first; the base page supplies content only when
			// the helper declines.
			if (Views.Items.ItemHelper.GetShareContent(base.Item, request))
			{
				return true;
			}
			return base.GetShareContent(request);
		}

		private void SubmitComment(CommentaryItem commentaryItem)
		{
			string oid = ResolveOid();
			// Uses the same service resolution as CheckServiceLoginPrompted so the reply goes to
			// the account that was checked.
			Task<Response> requestTask = Flap.ReplyItem(oid, commentaryItem.text, base.Item.AttributionItem.SocialService ?? base.Item.SocialService);
			// The continuation can run off the UI thread, so it switches to the UI thread before
			// it reads the response and touches Item.
			requestTask.ContinueWith(async doneTask =>
			{
				await App.RunOnUIThread(async delegate
				{
					Response response = requestTask.Result;
					// Only a successful reply records the comment usage event.
					if (Response.IsSuccess(response))
					{
						await Usage.Instance.EmitItemComment(this.Item);
					}
				});
			});
		}
	}
}
