/*
 * Connects the native app with the hosted web app in both directions. The Scripting_ methods take
 * an argument dictionary from page script, carry out a native action (resetting the web app,
 * showing a popup menu, unpinning a tile) and, where a response id is given, reply by evaluating
 * script that passes that id to the page's respond function. The public methods are called from
 * the native side: they act on shared singletons such as AudioService.Instance,
 * AccountManager.Instance and App.Current.MainPage, and push results or notifications into the
 * page through Client.EvaluateJavaScriptAsync. Values placed inside that script are mostly
 * serialized with JsonConvert, so strings arrive as quoted, escaped literals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Fenvodex.Core;
using Fenvodex.Device;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.Data.Json;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        async private Task Scripting_RestartWebApp(Dictionary<string, object> args)
        {
            // The steps are awaited in order: the stored web app is cleared, then the manifest is
            // refreshed, and pages are reset only after that refresh has finished.
            SettingsDataModel.ClearWebApp();
            await WebAppManager.RefreshManifest();
            App.ResetPages();
        }

        async private Task Scripting_ShowPopupMenu(Dictionary<string, object> args)
        {
            // Each button entry is read as a JSON object with a "title" string, and titles are
            // copied in array order, so the index the menu returns is also the index into the
            // page's button array.
            var requestedButtons = args.ContainsKey("buttons") ? (JsonArray)args["buttons"] : null;
            var items = new string[requestedButtons.Count];
            for (var index = 0; index < requestedButtons.Count; index++)
            {
                var item = (JsonValue) requestedButtons[index];
                var description = item.GetObject();
                items[index] = (string) description["title"].GetString();
            }

            var responseId = this.GetResponseId(args);
            var result = await DialogManager.ShowPopupMenuAsync(items);
            // The reply is an array holding one object, e.g. picking the third title sends [{
            // "button_index":2}]; this evaluation is not awaited, so the method can finish before
            // the page handles it.
            this.Client.EvaluateJavaScriptAsync(@"Fenvodex.respond(" + responseId + @", [{ ""button_index"":" + result.SelectedIndex + @"}]);");
        }

        async private Task Scripting_UnpinFromStart(Dictionary<string, object> args)
        {
            // The response id is read under DialogFolder.DefaultResponseIdName, and a reply is
            // sent only when that value is non-null.
            var deferral = args[DialogFolder.DefaultResponseIdName];

            var sectionId = args.ContainsKey(ContentKey.NavigationSectionId) ? (string)args[ContentKey.NavigationSectionId] : null;
            // The tile is named by "/section/" plus the escaped section id, e.g. section "a b"
            // becomes "/section/a%20b".
            var previouslyPinned = await StartScreenManager.UnpinAsync("/section/" + Uri.EscapeDataString(sectionId));

            // The boolean returned by UnpinAsync goes back to the page as secondaryTileWasPinned.
            if (deferral != null)
                this.Client.EvaluateJavaScriptAsync(@"Fenvodex.respond(" + deferral + @", { secondaryTileWasPinned: " + (previouslyPinned ? "true" : "false") + " });");
        }

        /*
            Methods designed to abstract calls onto the AudioService class with state shared by the Web App.
        */
        public async Task AudioUpdatePlayState(string state)
        {
            // The track to play comes from the shared AudioService singleton, not from the page.
            AudioService.TrackMetadata metadata = AudioService.Instance.currentTrack;

            // Both "play" and "pause" lead to PlayTrack on the current track; which of the two was
            // sent is not passed on.
            if (state == "play" || state == "pause")
            {
                if (metadata == null)
                {
                    Logger.Error("Can't play an item if we don't know about it, cancelling...");
                    return;
                }

                await AudioService.Instance.PlayTrack(metadata);
            }
            else if (state == "stop")
            {
                // Stopping needs no track metadata, so it is handled even when no current track is
                // known.
                AudioService.Instance.StopAudio();
            }
            else
            {
                Logger.Error("Unknown play state sent from the app, ignoring...");
            }
        }

        public async Task AudioNext()
        {
            // The playlist supplies the next track, which is passed straight to PlayTrack;
            // AudioPrevious does the same with PreviousTrack.
            AudioService.TrackMetadata track = AudioService.Instance.playlist.NextTrack();
            await AudioService.Instance.PlayTrack(track);
        }

        public async Task AudioPrevious()
        {
            AudioService.TrackMetadata track = AudioService.Instance.playlist.PreviousTrack();
            await AudioService.Instance.PlayTrack(track);
        }

        public async Task EmitUsageEvent(string action, string category, Dictionary<string, object> data, bool fireImmediately)
        {
            // Builds an object literal. Action and category are always present as JSON strings,
            // the data entry is added only when data is non-null, and the fire-immediately entry
            // only when the flag is true. Example: action "open", category "nav", null data, false
            // flag give emitEvent({ActionKey:"open", CategoryKey:"nav"}) with the key constants'
            // values in place of their names.
            await Client.EvaluateJavaScriptAsync(@"Fenvodex.UsageMetrics.emitEvent({" +
                UsageEvent.ActionKey + @":" + JsonConvert.SerializeObject(action) + @", " + UsageEvent.CategoryKey + @":" + JsonConvert.SerializeObject(category) + (data != null ? @", " + UsageEvent.DataKey + @":" + JsonConvert.SerializeObject(data) : "") + (fireImmediately ? @", " + UsageEvent.FireImmediatelyKey + @":""fireImmediately""" : "") + @"});");
        }

        public async Task EmitUsageEventBatch(List<UsageEvent> batch)
        {
            await Client.EvaluateJavaScriptAsync(@"Fenvodex.UsageMetrics.emitEvent(" + "" + @");");
        }

        public async Task<JArray> GetContentGuideEditions()
        {
            // Editions and sections both go through GetGuideItems for the current user id and
            // differ only in the request type.
            return await GetGuideItems(ServiceRequestType.Editions, AccountManager.Instance.UserId);
        }

        public async Task<JArray> GetContentGuideSections()
        {
            return await GetGuideItems(ServiceRequestType.Hashes, AccountManager.Instance.UserId);
        }

        async public Task<List<WebAppSetting>> GetInternalSettings()
        {
            var internalSetings = new List<WebAppSetting>();

            // The order of this list is the order of the returned settings, and only these nine
            // keys are ever exposed.
            var WebAppSettingOrdering = new List<string>{ // Manual list of ordered settings to display
                SettingsDataModel.kSystemShareSettingKey,
                SettingsDataModel.kPersonalizeWebContentKeyV2,
                SettingsDataModel.kMarketKey,
                SettingsDataModel.kStartPageUriKey,
                SettingsDataModel.kVersionNoKey,
                SettingsDataModel.kWebAppUriKey,
                SettingsDataModel.kWebAppVersionKey,
                SettingsDataModel.kDebugModeKey,
                SettingsDataModel.kLogLevelKey,
            };

            foreach (var key in WebAppSettingOrdering)
            {
                var setting = SettingsDataModel.FindSetting(key);
                // Keys with no registered setting are skipped without error, so the result can
                // hold fewer than nine entries.
                if (setting == null)
                    continue;
                // Values are fetched one key at a time, each awaited before the next entry is
                // built.
                var value = await SettingsDataModel.GetValueAsync(key);
                var entry = new WebAppSetting();
                entry.key = key;
                entry.value = value.ToString();
                entry.defaultValue = setting.DefaultValue.ToString();
                entry.description = WebApplicationSettingDescription.GetDescription(key, value, null);
                entry.localizedValue = WebApplicationSettingDescription.GetLocalizedValue(key, value, null, true);
                entry.displayname = WebApplicationSettingDescription.GetDisplayName(key);
                entry.uri = WebApplicationSettingDescription.GetReadMoreUri(key);
                entry.purpose = JavaScriptSerializer.GetPurpose(key);
                entry.shipping = JavaScriptSerializer.GetDescription(key);
                entry.stability = JavaScriptSerializer.GetStability(key);
                entry.role = "input";
                // The type is taken from the runtime type of the default value, not of the current
                // value.
                entry.type = JavaScriptSerializer.GetSettingType(setting.DefaultValue.GetType());

                // Every entry declares an input role with a string output as its fallback.
                entry.fallbackRole = "output";
                entry.fallbackType = "string";

                internalSetings.Add(entry);
            }
            return internalSetings;
        }

        async public Task<WebAppShareContent> GetShareContent()
        {
            string title = await this.Client.EvaluateJavaScriptAsync("document.title");
            string url = await this.Client.EvaluateJavaScriptAsync("window.location.href");
            // Returns the outerHTML of the first element carrying the share attribute, or an empty
            // string when there is none.
            string html = await this.Client.EvaluateJavaScriptAsync("document.querySelector('[data-fenvodex-share]') !== null ? document.querySelector('[data-fenvodex-share]').outerHTML : '';");
            // The plain text is made from the raw fragment before the normalizing below, so those
            // replacements do not affect it.
            string text = this.Client.CreatePlainTextVersionOfHTMLFragment(html);

            // If there's HTML we need to clean it up to be compliant with
            // "CF_HTML" which is the clipboard format that the share contract
            // uses for HTML. It's not just "HTML", it's a special Microsoft
            // format. Specifically, the html needs a header:

            // https://msdn.microsoft.com/en-us/library/windows/desktop/ms649015%28v=vs.85%29.aspx?f=255&MSPPError=-2147217396
            // http://stackoverflow.com/questions/764608/format-for-dragdrop-cf-html

            // The partner attribution snippet we send down has x000d new lines
            // in it and the above spec says that is invalid:

            // "All of the newline characters must be the CR-LF pairs (0x000D, 0x000A)."

            // So we replace x000d.
            if (!string.IsNullOrEmpty(html))
            {
                // Replacements run in sequence: CR to LF, double spaces halved in one pass (four
                // spaces become two), double LFs collapsed, then every remaining LF turned into a
                // space. Example: "a\r\nb" becomes "a\n\nb", then "a\nb", then "a b".
                html = html.Replace("\r", "\n");
                html = html.Replace("  ", " ");
                html = html.Replace("\n\n", "\n");
                html = html.Replace("\n", " ");
                // The fragment is wrapped in html and body before CreateHtmlFormat adds the
                // clipboard header.
                html = @"<html><body>" + html + @"</body></html>";

                html = Windows.ApplicationModel.DataTransfer.HtmlFormatHelper.CreateHtmlFormat(html);
                // The html will have crud around it in the clipboard version, we want the interior only.
                try
                {
                    // If extraction throws, the exception is logged and html keeps the full
                    // clipboard-format string, header included.
                    html = Windows.ApplicationModel.DataTransfer.HtmlFormatHelper.GetStaticFragment(html);
                }
                catch (Exception ex)
                {
                    Util.LogException("Failed parsing HTML Format", ex);
                }
            }
            return new WebAppShareContent() { title = title, url = url, html = html, text = text };
        }

        async public Task FlipUri(Uri uri)
        {
            // The feedback text names the current user id.
            string feedbackStr = string.Format("flipped by {0}", AccountManager.Instance.UserId);
            var items = await ServicesManager.GetFenvodexService().UriFlippedAsync(uri.AbsoluteUri, feedbackStr);
            // The first returned entry is cast with as, so an entry that is not an Item opens no
            // detail view.
            var item = items.First() as Item;
            if (item != null)
            {
                App.ShowItemDetail(item, App.ActivePage);
            }
        }

        async public Task LogOutUser(bool animated = true)
        {
            bool shouldSignOut = false;
            // Confirmation is asked only when the device has header data; otherwise the user is
            // signed out without a prompt.
            if (Device.Device.Instance.headerData.Count > 0)
            {
                var menu = new UIActionSheet(
                    "Log out of your account?",
                    UIActionSheetStyle.Default);
                menu.AddButton(Fenvodex.Strings.ClientStrings.Instance.Get("ok_button"));
                menu.AddButton(Fenvodex.Strings.ClientStrings.Instance.Get("cancel_button"));
                // Index 0 (OK) is destructive and index 1 cancels; shouldSignOut stays false
                // unless the Clicked handler reports index 0.
                menu.DestructiveButtonIndex = 0;
                menu.CancelButtonIndex = 1;
                menu.Clicked += (s, e) =>
                {
                    shouldSignOut = (uint)e.ButtonIndex == menu.DestructiveButtonIndex;
                };
                await menu.ShowAsync();
            }
            else shouldSignOut = true;

            if (shouldSignOut)
            {
                // LogOut reports through a callback, and only a result whose code is not Success
                // shows an error, using its id and description.
                LoginManager.LogOut(_ =>
                {
                    if (_.Code != ErrorCode.Success)
                        Fenvodex.Web.WebAppError.DisplayErrorMessage(_.ErrorId, _.ErrorDescription);
                });
            }
        }

        async public Task<bool> NavigateBack()
        {
            var mainPage = App.Current.MainPage;
            // Without a main page there is nothing to navigate, so false is returned.
            if (mainPage == null)
                return false;
            return mainPage.NavigateBack();
        }

        async public Task NavigateToRoute(string route, bool animated = true, bool redirect = false, int? preserveBackStackDepth = null,
            string appPageNavigateBackTo = null)
        {
            var mainPage = App.Current.MainPage;
            if (mainPage == null)
                return;
            // Returns silently without a main page; otherwise the route, redirect flag, back stack
            // depth and page to return to are passed on, with null in the fourth slot.
            mainPage.NavigateToRoute(route, redirect, preserveBackStackDepth, null, appPageNavigateBackTo);
        }

        /// <summary>
        /// Do handling for special buttons and notify the web app when buttons are clicked.
        /// </summary>
        /// <param name="id">The ID of the button the user clicked as defined by the web app and available through app.manifest</param>
        /// <param name="route">The web route the user's clicked button can replace or trigger</param>
        async public Task NotifyAppBarButtonClick(string id, string route)
        {
            // Null id or route becomes an empty string, and both are JSON-serialized so quotes
            // inside them are escaped.
            await this.Client.EvaluateJavaScriptAsync(@"Fenvodex.notify('appBarButtonItemClicked', { id: " + JsonConvert.SerializeObject(id ?? "") + " , route: " + JsonConvert.SerializeObject(route ?? "") + " });");
        }

        async public Task ItemFlipped(string target, string comment, ObservableCollection<string> services, string sectionID=null, string itemID=null,
            string itemURL=null, string itemPartnerID=null, Fenvodex.Models.Image itemImage=null)
        {
            // Clean up our inputs.
            var commentToSend = comment ?? "";
            // Longer comments are cut to 137 characters plus "...", exactly 140; a 200-character
            // comment becomes 137 + 3 = 140.
            if (commentToSend.Length > 140)
                commentToSend = commentToSend.Substring(0, 137) + "...";

            // Flip.
            if (target == "digital_magazine")
            {
                // For a magazine the first id slot gets sectionID, falling back to itemID, and the
                // item URL is passed; for a section only itemID is passed, in the second slot. Any
                // other target flips nothing.
                await FlipItem((sectionID ?? itemID), null, itemURL, commentToSend, services, false, null, itemImage);
            }
            else if (target == "section")
            {
                await FlipItem(null, itemID, null, commentToSend, services, false, null, itemImage);
            }
        }

        async public Task Subscribe(string sectionID, string title, string sectionTitle, string service, Fenvodex.Models.Image image, string authorDisplayName)
        {
            // A null sectionID does nothing and sends no callback to the page.
            if (sectionID != null)
            {
                if (await TileVisibilityManager.SubscribeToSectionAsync(sectionID, title, sectionTitle,
                    service, true, true, true, image, authorDisplayName, reportError: false))
                {
                    // The success or failure callback receives the section id as a JSON string, so
                    // the page can match the reply to its request.
                    await Client.EvaluateJavaScriptAsync(@"Fenvodex.subscribeCallback(" + JsonConvert.SerializeObject(sectionID) + @");");
                }
                else
                {
                    await Client.EvaluateJavaScriptAsync(@"Fenvodex.subscribeFailCallback(" + JsonConvert.SerializeObject(sectionID) + @");");
                }
            }
        }

        async public Task Unsubscribe(string sectionID)
        {
            if (sectionID != null)
            {
                // UnsubscribeFromSection is synchronous, and its boolean picks which callback the
                // page receives.
                if (TileVisibilityManager.UnsubscribeFromSection(sectionID))
                {
                    await Client.EvaluateJavaScriptAsync(@"Fenvodex.unsubscribeCallback(" + JsonConvert.SerializeObject(sectionID) + @");");
                }
                else
                {
                    await Client.EvaluateJavaScriptAsync(@"Fenvodex.unsubscribeFailCallback(" + JsonConvert.SerializeObject(sectionID) + @");");
                }
            }
        }
    }
}
