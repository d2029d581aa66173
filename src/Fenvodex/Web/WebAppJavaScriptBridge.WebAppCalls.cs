/*
 * Forwards app actions to the web app's global controller by calling named JavaScript functions
 * with their arguments. The like handler first checks that the user has connected the item's
 * social service; if not, it asks them to log in instead of forwarding the like.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Social;
using Fenvodex.Store;
using Fenvodex.Strings;
using Fenvodex.Util;
using Fenvodex.Utils;
using Newtonsoft.Json;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.DataTransfer;
using Windows.Data.Json;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Fenvodex.Views;
using Windows.Networking.PushNotifications;
using Windows.Storage;
using Windows.System;
using Windows.Web.Http;
using Fenvodex.Net;

namespace Fenvodex.Web
{
	public partial class WebAppJavaScriptBridge : JavaScriptBridge
	{
		/// <summary>
		/// Calls the web app's "logOutUser" function and passes the animated flag through
		/// unchanged.
		/// </summary>
		public async Task InvokeClearingUserData(bool animated) {
			Logger.Debug("Bridege.LogOutUser");
			await InvokeJavaScriptFunction(kWebAppGlobalController, "logOutUser", animated);
		}

		/// <summary>
		/// Handles the like toggle. It checks the service first, then notifies the web app, then
		/// toggles the item's like to the button's new checked state, and finally raises DidEngage.
		/// </summary>
		public async Task NotifyAppBarButtonLikeClick(object sender, string id, string route) {

			var service = User.Current.FindService(this.CurrentItem.AttributionItem.SocialService);
			
			// This branch runs only when the item names a social service that the current user has
			// not connected. With no service named, the like goes ahead.
			if (service == null && !string.IsNullOrEmpty(this.CurrentItem.AttributionItem.SocialService)) {
				// if the user needs to connect the service prompting to do that.
				var bar = sender as AppBarToggleButton;
				// The toggle has already flipped on click, so it is reset to the item's real liked
				// state before returning.
				bar.IsChecked = this.CurrentItem.IsLikedByUser;

				var alertMsg = string.Format(ClientStrings.Instance.Get("login_alert_like_item_msg_format"), Service.DisplayNameForService(this.CurrentItem.AttributionItem.SocialService));

				var dialog = new MessageDialog(alertMsg, ClientStrings.Instance.Get("login_alert_title"));
				dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
				// Choosing login navigates to the "/accounts" web app route.
				dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("login_button"), (IUICommand) => App.NavigateToWebAppRoute("/accounts", false, true, 1, null)));
				DialogManager.Show(dialog, false);
				// Returns early, so the web app is not notified, the like is not toggled and
				// DidEngage is not raised.
				return;
			}

			await NotifyAppBarButtonClick(id, route);
			await CurrentItem.ToggleLike(((sender as AppBarToggleButton).IsChecked).Value);

			if (this.DidEngage != null)
				this.DidEngage(sender, new System.EventArgs());
		}

		public async Task InvokeItemFlipped(string target, string comment, ObservableCollection<string> services, string sectionID, string itemID, string itemURL, string itemPartnerID, Models.Image itemImage) {
			// Arguments go in the order the JavaScript function expects, which differs from the
			// parameter order: itemID, itemURL and sectionID come first.
			await InvokeJavaScriptFunction(kWebAppGlobalController, "itemFlipped", itemID, itemURL, sectionID, target, comment, itemImage, services, itemPartnerID);
		}

		public async Task InvokeSubscribe(string sectionID, string title, string sectionTitle, string service, Fenvodex.Models.Image image, string authorDisplayName) {
			await InvokeJavaScriptFunction(kWebAppGlobalController, "subscribe", sectionID, title, sectionTitle, service, image, authorDisplayName);
		}

		public async Task InvokeUnsubscribe(string sectionID) {
			await InvokeJavaScriptFunction(kWebAppGlobalController, "unsubscribe", sectionID);
		}

		public async Task InvokeReportBug(bool isInternalUser) {
			await InvokeJavaScriptFunction(kWebAppGlobalController, "reportBug", isInternalUser);
		}

		public async Task InvokeGoogleSearch(string query) {
			// The query goes to the web app's generic "search" function.
			await InvokeJavaScriptFunction(kWebAppGlobalController, "search", query);
		}

	}
}
