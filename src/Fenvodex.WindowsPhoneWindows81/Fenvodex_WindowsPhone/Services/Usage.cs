/*
 * Collects analytics events in an in-memory queue, stamps each with a per-launch session id, and
 * posts the queue as one JSON batch to a usage server. Emit is the single entry point: it queues
 * the event and then either sends the whole queue through ProcessQueuedEvents or only writes it to
 * a local file through Save, so Restore can reload it in a later run. The remaining Emit* helpers
 * build data dictionaries from items, sections, magazines and first-launch screens before calling
 * Emit. The queue list is shared between callers and the thread-pool work items that save and
 * restore it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.Storage;
using Windows.System.Threading;
using Windows.Web.Http;

namespace Fenvodex.Services
{
    class Usage
    {
        /// <summary>
        /// Created when the type is first used, so the constructor's read of LocalSettings happens
        /// at that point.
        /// </summary>
        private static readonly Usage _instance = new Usage();
        public static Usage Instance { get { return _instance; } }

        /// <summary>
        /// Name of the file in the app's local folder that holds the serialized queue; Save
        /// replaces it and Restore reads it.
        /// </summary>
        private const string kPersistQueueFileName = "_queuedEvents";
        /// <summary>
        /// Events not yet sent; ProcessQueuedEvents clears it, and Restore replaces it with a new
        /// list.
        /// </summary>
        private List<UsageEvent> _queuedEvents;
        /// <summary>
        /// Copied into every event at Emit time, so events restored from a previous run keep their
        /// old session id.
        /// </summary>
        private string _sessionId;

        public Usage()
        {
            _queuedEvents = new List<UsageEvent>();
            StartNewSession();
        }

        private void StartNewSession()
        {
            var now = DateTime.UtcNow;
            int appLaunchCount = LocalSettings.Instance.GetInt(LocalSettingsKey.AppLaunchCount);
            // Two-digit year, day of year (1 to 366, not padded) and launch count padded to at
            // least two digits: day 32 with launch count 7 gives "yy-32-07", and a count of 123
            // keeps all three digits.
            _sessionId = string.Format("{0}-{1}-{2}", now.ToString("yy"), now.DayOfYear, appLaunchCount.ToString("D2"));
        }

        /// <summary>
        /// Emit a usage event.
        /// </summary>
        /// <param name="action">The name of the event, eg: "viewed"</param>
        /// <param name="category">The category of the event, eg: "section"</param>
        /// <param name="data"></param>
        public async Task Emit(string action, string category, Dictionary<string, object> data, bool fireImmediately = true)
        {
            var usageEvent = new UsageEvent();
            usageEvent.Action = action;
            usageEvent.Category = category;
            usageEvent.Data = data;
            usageEvent.SessionId = _sessionId;
            // The event is queued before any sending, so a send also carries any earlier events
            // that were only saved.
            _queuedEvents.Add(usageEvent);

            // When fireImmediately is false, the event only goes to disk and waits for the next
            // immediate Emit to be sent with it.
            if (fireImmediately)
            {
                await ProcessQueuedEvents();
            }
            else
            {
                // save the queued events so that they are not lost if app is closed before firing.
                await Save();
            }
            // Runs only after the usage-server send or save has finished; the name joins category
            // and action, e.g. "item" and "viewed" give "item_viewed", and the same data
            // dictionary is passed along.
            Umeng.TrackEvent(string.Format("{0}_{1}", category, action), data);
        }

        /// <summary>
        /// Returns a list of Dictionaries containing the "original"
        /// item and "curated" (shared) item.
        /// </summary>
        public List<Dictionary<string, object>> GetItemSource(Item item)
        {
            // Builds a one-element list pairing the item's user and service with those of
            // item.AttributionItem, which must therefore be non-null.
            var stats = new List<Dictionary<string, object>>();
            stats.Add(new Dictionary<string, object>() 
            {
                { "id", item.userid },
                { "service_id", item.service },
                { "original_id", item.AttributionItem.userid },
                { "original_service_id", item.AttributionItem.service }
            });
            return stats;
        }

        /// <summary>
        /// Writes with the indexer, so existing keys in usageData are overwritten; the partner id
        /// is stored under both "partner_id" and "item_partner_id".
        /// </summary>
        public void AddItemData(Item item, Dictionary<string, object> usageData)
        {
            if (item == null)
                return;

            usageData["item_id"] = item.id;
            usageData["partner_id"] = item.partnerID;
            usageData["item_partner_id"] = item.partnerID;
            usageData["item_type"] = item.type;
            usageData["url"] = item.sourceURL;

            string displayStyle = null;
            // An article with a URL wins over RSS text, and only when both are missing does the
            // item's own type become the display style.
            if (item.article != null && !string.IsNullOrEmpty(item.article.url))
                displayStyle = "magazine";
            else if (!String.IsNullOrEmpty(item.rssText))
                displayStyle = "rss";
            else
                displayStyle = item.type;

            usageData["display_style"] = displayStyle;
        }

        /// <summary>
        /// Also overwrites "partner_id" and "display_style", so calling this after AddItemData
        /// replaces the item values with the section's.
        /// </summary>
        public void AddSectionData(Section section, Dictionary<string, object> usageData)
        {
            if (section == null)
                return;

            usageData["section_id"] = section.remoteid;
            usageData["partner_id"] = section.partnerId;
            usageData["display_style"] = section.feedType;
        }

        public Uri GetUri()
        {
            // An internal setting picks the test host; either way the path "usage" is appended to
            // the host.
            bool useTestHost = LocalSettings.Instance.GetBool(LocalSettingsKey.InternalSettingsUsageUseTestHost);
            string host = useTestHost ? "https://ue-test.usage.example" : "https://ue.usage.example";
            return new UriBuilder(host) { Path = "usage" }.Uri;
        }

        public async Task ProcessQueuedEvents()
        {
            if (_queuedEvents.Count > 0)
            {
                // The bodies are copied out and the queue is cleared before the network await, so
                // events emitted during the post stay queued for the next batch.
                var events = new List<Dictionary<string, object>>();
                foreach (var ev in _queuedEvents)
                {
                    events.Add(ev.GetBody());
                }
                // Cleared events are not put back if the post fails; a bad or missing response
                // only produces a warning below.
                _queuedEvents.Clear();

                var uri = GetUri();	
                // The event list becomes a JSON array string, serialized on a thread-pool thread,
                // and is sent as the single "data" form value.
                var data = await Task.Run(() => JsonConvert.SerializeObject(events));

                var postData = new Dictionary<string, object>();
                postData.Add("data", data);
                JToken response = await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, postData);

                // Success means a response object whose "result" value is 1; anything else,
                // including a null response, is logged and ignored.
                if (response == null || response["result"] == null || (int)response["result"] != 1)
                {
                    Logger.Warn("Unexpected response from usage server: {0}", response);
                }

                // Saving after the send rewrites the file with what is left in the queue, normally
                // nothing or only events added during the post.
                await Save();
            }
        }

        public async Task Save()
        {
            // The write runs as a thread-pool work item, and awaiting RunAsync finishes only when
            // that work item returns.
            await ThreadPool.RunAsync(SaveWorkItem);
        }

        private void SaveWorkItem(Windows.Foundation.IAsyncAction sender)
        {
            // Blocks the work item on SaveAsync so the work item, and so the caller's await,
            // completes only after the file is written.
            SaveAsync().Wait();
        }

        private async Task SaveAsync()
        {
            try
            {
                var ApplicationLocalFolder = ApplicationData.Current.LocalFolder;
                // ReplaceExisting makes the file hold only the current queue and never old
                // contents.
                var queueFile = await ApplicationLocalFolder.CreateFileAsync(kPersistQueueFileName, CreationCollisionOption.ReplaceExisting);
                using (var stream = await queueFile.OpenStreamForWriteAsync())
                {
                    var serializer = new DataContractSerializer(_queuedEvents.GetType());
                    serializer.WriteObject(stream, _queuedEvents);
                    await stream.FlushAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("Failed to save queued usage events: {0}", ex);
            }
        }

        public async Task Restore()
        {
            await ThreadPool.RunAsync(RestoreWorkItem);
        }

        private void RestoreWorkItem(Windows.Foundation.IAsyncAction sender)
        {
            // Same blocking pattern as SaveWorkItem, so awaiting Restore waits for the read to
            // finish.
            RestoreAsync().Wait(); ;
        }

        private async Task RestoreAsync()
        {
            try
            {
                var ApplicationLocalFolder = ApplicationData.Current.LocalFolder;
                // OpenIfExists creates an empty file on first run; reading that empty stream
                // fails, the failure is caught below, and the queue stays as it was.
                var queueFile = await ApplicationLocalFolder.CreateFileAsync(kPersistQueueFileName, CreationCollisionOption.OpenIfExists);
                if (queueFile != null)
                {
                    using (var stream = await queueFile.OpenStreamForReadAsync())
                    {
                        var serializer = new DataContractSerializer(_queuedEvents.GetType());
                        // The list is replaced rather than merged, so events queued in memory
                        // before the read completes are no longer held.
                        _queuedEvents = (List<UsageEvent>)serializer.ReadObject(stream);
                    }
                }
            }
            catch (Exception)
            {
                Logger.Debug("Failed to restore queued usage events");
            }
        }

        public async Task EmitAppFailure(string failureType)
        {
            var data = new Dictionary<string, object>();
            data.Add("failure_type", failureType);
            // Sent immediately under category "app" with the given failure type.
            await Emit("failure", "app", data);
        }

        public async Task EmitAppUpdate(bool required, bool updated)
        {
            var data = new Dictionary<string, object>();
            data.Add("required", required);
            // "required" stays a bool while "updated" is sent as the string "yes" or "no".
            data.Add("updated", updated ? "yes" : "no");
            data.Add("nav_from", "other");
            await Emit("update", "alert", data);
        }

        public async Task EmitContentGuideEditionChange(string sourceEdition, string targetEdition)
        {
            var data = new Dictionary<string, object>();
            data.Add("source_edition", sourceEdition);
            data.Add("target_edition", targetEdition);
            data.Add("nav_from", "settings");
            await Emit("edition", "cg", data);
        }

        /// <summary>
        /// The caller's usageData is filled in place, and a missing dictionary is created.
        /// </summary>
        public async Task EmitItemAction(string action, Item item, Section section = null, Dictionary<string, object> usageData = null)
        {
            if (usageData == null)
            {
                usageData = new Dictionary<string, object>();
            }

            if (item != null)
            {
                AddItemData(item, usageData);

                if (section == null)
                {
                    // When no section is given, the item's own section is looked up by its section
                    // id.
                    section = Section.Get(item.sectionID);
                }
            }

            if (section != null)
            {
                // The section's values overwrite the partner id that AddItemData just wrote from
                // the item.
                usageData["section_id"] = section.remoteid;
                usageData["partner_id"] = section.partnerId;
            }

            // fire this usage event immediately so that the time of this item viewing can be recorded correctly
            await Emit(action, "item", usageData);
        }

        public async Task EmitItemEnter(Item item, string navigatedFrom = "section")
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item enter usage event");
                return;
            }

            var usageData = new Dictionary<string, object>();
            usageData.Add("nav_from", navigatedFrom);
            // Add is safe here because the dictionary is new; EmitItemViewed below uses the
            // indexer instead, because its dictionary may come from the caller.
            usageData.Add("server_properties", item.additionalUsage);
            usageData.Add("source", GetItemSource(item));
            await EmitItemAction("enter", item, null, usageData);
        }

        public async Task EmitItemViewed(Item item, Dictionary<string, object> usageData = null, string navigateFrom = "section")
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item viewed usage event");
                return;
            }

            if (usageData == null)
                usageData = new Dictionary<string, object>();
            // Caller-supplied values for these three keys are overwritten.
            usageData["nav_from"] = navigateFrom;
            usageData["server_properties"] = item.additionalUsage;
            usageData["source"] = GetItemSource(item);
            await EmitItemAction("viewed", item, null, usageData);
        }

        public async Task EmitItemShare(Item item, string service, string navigatedFrom)
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item share usage event");
                return;
            }

            var usageData = new Dictionary<string, object>();
            usageData.Add("nav_from", navigatedFrom);
            usageData.Add("target_id", service);
            usageData.Add("source", GetItemSource(item));
            await EmitItemAction("share", item, null, usageData);
        }

        public async Task EmitItemLike(Item item, bool isLiked)
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item likle usage event");
                return;
            }

            var usageData = new Dictionary<string, object>();
            // The attribution item's social service is preferred, with the item's own as fallback;
            // AttributionItem must be non-null.
            usageData.Add("target_id", item.AttributionItem.SocialService ?? item.SocialService);
            usageData.Add("source", GetItemSource(item));
            await EmitItemAction(isLiked ? "like" : "unlike", item, null, usageData);
        }

        public async Task EmitItemComment(Item item)
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item comment usage event");
                return;
            }

            var usageData = new Dictionary<string, object>();
            usageData.Add("target_id", item.AttributionItem.SocialService ?? item.SocialService);
            usageData.Add("source", GetItemSource(item));
            await EmitItemAction("comment", item, null, usageData);
        }

        public async Task EmitItemFlip(Item item, PhoneFlyoutMagazine selectedMagazine, string navigatedFrom)
        {
            if (item == null)
            {
                Logger.Warn("Empty item when sending item flip usage event");
                return;
            }

            var usageData = new Dictionary<string, object>();
            // selectedMagazine must be non-null, and "magazine_type" is always sent as an empty
            // string.
            usageData.Add("magazine_id", selectedMagazine.SocialID);
            usageData.Add("type", selectedMagazine.IsPrivate ? "private_mag" : "public_mag");
            usageData.Add("magazine_type", "");
            usageData.Add("nav_from", navigatedFrom);
            usageData.Add("magazine_category", selectedMagazine.Category);
            usageData.Add("magazine_name", selectedMagazine.TextTitle);
            usageData.Add("source", GetItemSource(item));
            
            await EmitItemAction("flip", item, null, usageData);
        }

        /// <summary>
        /// This overload sends under category "section" without any section fields, unlike the
        /// overload below, which goes through EmitSectionAction.
        /// </summary>
        public async Task EmitPinToStart(bool edited, bool success, Dictionary<string, object> usageData)
        {
            if (usageData == null)
                usageData = new Dictionary<string, object>();
            usageData["edited"] = edited;
            usageData["success"] = success;

            await Emit("pin", "section", usageData);
        }

        public async Task EmitPinToStart(Section section, bool edited, bool success)
        {
            var usageData = new Dictionary<string, object>();
            usageData.Add("edited", edited);
            usageData.Add("success", success);
            await EmitSectionAction("pin", section, usageData);
        }

        public async Task EmitSectionAction(string action, Section section, Dictionary<string, object> usageData = null, bool fireImmediately = true)
        {
            if (usageData == null)
            {
                usageData = new Dictionary<string, object>();
            }

            if (section != null)
            {
                AddSectionData(section, usageData);
            }

            // Forwards fireImmediately, so section events can be queued and saved instead of sent.
            await Emit(action, "section", usageData, fireImmediately);
        }

        public async Task EmitSectionDisplayItem(Section section, Item item)
        {
            if (item != null)
            {
                var usageData = new Dictionary<string, object>();
                AddItemData(item, usageData);
                // Passes fireImmediately false, so displayed-item events wait on disk until a
                // later immediate event sends the batch; a null item emits nothing.
                await EmitSectionAction("display_item", section, usageData, false);
            }
        }

        public async Task EmitSectionNavItem(Section section, Item item)
        {
            if (item != null)
            {
                var usageData = new Dictionary<string, object>();
                // Always one tap per call.
                usageData.Add("tap_count", 1);
                AddItemData(item, usageData);
                await EmitSectionAction("nav_item", section, usageData);
            }
        }

        public async Task EmitShare(string usageCategory, Dictionary<string,object> usageData)
        {
            if (usageData == null)
            {
                usageData = new Dictionary<string, object>();
            }
            // Both keys are forced to "charm", replacing any caller values.
            usageData["nav_from"] = "charm";
            usageData["service_target"] = "charm";
            await Emit("share", usageCategory, usageData);
        }

        public async Task EmitFirstLaunchAction(string action, Dictionary<string, object> usageData = null, bool fireImmediately = true)
        {
            if (usageData == null)
            {
                usageData = new Dictionary<string, object>();
            }
            await Emit(action, "firstlaunch", usageData, fireImmediately);
        }

        public async Task EmitFirstLaunchEnter(string type, string method = "new_user")
        {
            var data = new Dictionary<string, object>();
            // Ordinal, case-sensitive matching: the six plain screens send only their type, and
            // the category selector also sends fixed single-page fields.
            if (string.Equals(type, "cover") || string.Equals(type, "signin") ||
                string.Equals(type, "signup") || string.Equals(type, "tos") ||
                string.Equals(type, "privacy_policy") || string.Equals(type, "forget_username_pwd"))
            {
                data["type"] = type;
            }
            else if (string.Equals(type, "category_selector"))
            {
                data["type"] = type;
                data["page_count"] = 1;
                data["page_index"] = 0;
                data["method"] = method;
            }
            else
            {
                // Any other type is logged and no event is emitted.
                Logger.Warn(string.Format("Invalid firstlaunch enter type {0} usage event", type));
                return;
            }
            await EmitFirstLaunchAction("enter", data);
        }

        public async Task EmitFirstLaunchExit(string type, bool success = true, string method = "new_user", string service = "fenvodex", int numberItems = 0, int tapCount = 0)
        {
            var data = new Dictionary<string, object>();
            if (string.Equals(type, "cover"))
            {
                // Success is sent as 1 or 0 instead of a bool.
                data["success"] = success ? 1 : 0;
            }
            else if (string.Equals(type, "signin") || string.Equals(type, "signup"))
            {
                // For sign-in and sign-up, "method" takes the service argument, not method: type
                // "signin" with defaults and success false gives method "fenvodex", success 0,
                // type "signin".
                data["method"] = service;
                data["success"] = success ? 1 : 0;
            }
            else if (string.Equals(type, "category_selector"))
            {
                data["method"] = method;
                data["number_items"] = numberItems;
                data["tap_count"] = tapCount;
                data["success"] = success ? 1 : 0;
            }
            else if (!(string.Equals(type, "tos") || string.Equals(type, "privacy_policy") ||
                string.Equals(type, "forget_username_pwd")))
            {
                Logger.Warn(string.Format("Invalid firstlaunch exit type {0} usage event", type));
                return;
            }
            // Type is added last for every accepted screen, then the event is sent immediately.
            data["type"] = type;
            await EmitFirstLaunchAction("exit", data);
        }
    }
}
