/*
 * Builds the URLs and request parameters that the app uses to talk to its web server, and wraps
 * the server's API calls. Every URI comes from GetUri, which takes the host from local settings
 * and joins a path with query parameters. GetDefaultParams supplies the device and user fields
 * that are shared by the app index URL and by every API call. The per-call parameters are layered
 * on top of those defaults. GET calls go out through MakeAPIRequest, and the magazine, sharing and
 * account operations all go through MakeAPIPostRequest, which sends the merged parameters as a
 * POST body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Windows.Web.Http;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;

namespace Fenvodex.Services {
    class WebApp {
        public static string AppPath = "/app/";
        public static string DevicePlatformKey = "device_platform";
        /// <summary>
        /// Evaluated once, when the type is first used, so a device-type value read later does not
        /// change it.
        /// </summary>
        public static string DevicePlatformValue = DeviceInfo.IsPhone ? "winphone" : "win8";

        /// <summary>
        /// Returns a new dictionary on each call, so callers may add or overwrite keys without
        /// affecting other calls. The content guide locale is included as locale_cg only when the
        /// setting is non-empty.
        /// </summary>
        public static Dictionary<string, object> GetDefaultParams() {
            Dictionary<string, object> qsParams = new Dictionary<string, object>() {
                { "tuuid", DeviceInfo.Tuuid },
                { "udid", DeviceInfo.Udid },
                { "ver", DeviceInfo.AppVersion },
                { "device", DeviceInfo.DeviceName },
                { "model", DeviceInfo.ModelName },
                { "manufacturer", DeviceInfo.ManufacturerName },
                { "lang", DeviceInfo.Language },
                { "locale", DeviceInfo.Region },
                { "userid", User.Current.Id.ToString() }
            };

            string cgLocale = LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale);
            if (!string.IsNullOrEmpty(cgLocale)) {
                qsParams["locale_cg"] = cgLocale;
            }

            return qsParams;
        }

        /// <summary>
        /// Adds to the default parameters using Add rather than the indexer. A key that already
        /// exists would throw, and none of the keys added here appear in GetDefaultParams. Boolean
        /// values become "True" or "False" through ToString.
        /// </summary>
        public static Dictionary<string, object> GetAppIndexParams(string startUrl = null, bool skipCover = false, bool shareTarget = false) {

            Dictionary<string, object> qsParams = WebApp.GetDefaultParams();

            qsParams.Add(DevicePlatformKey, DevicePlatformValue);

            if (!string.IsNullOrEmpty(DeviceInfo.OEMPreinstallId)) {
                qsParams.Add("oempreload", DeviceInfo.OEMPreinstallId);
            }
            // The same content guide locale is also sent here as cgLocale, with underscores turned
            // into hyphens. For example, "en_US" becomes "en-US", while locale_cg keeps "en_US".
            if (!string.IsNullOrEmpty(LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale))) {
                qsParams.Add("cgLocale", LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale).Replace("_", "-"));
            }

            qsParams.Add("internetConnection", DeviceInfo.IsNetworkOnline.ToString());
            qsParams.Add("lowMemory", DeviceInfo.IsLowMemory.ToString());

            qsParams.Add("api_host", LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost));

            // The server user and password are added only when they are non-empty. An unset
            // credential therefore leaves its key absent instead of sending an empty value.
            if (!string.IsNullOrEmpty(LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser))) {
                qsParams.Add("api_user", LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser));
            }

            if (!string.IsNullOrEmpty(LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword))) {
                qsParams.Add("api_password", LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword));
            }

            // A start URL implies skipping the cover, so skipCover=1 is sent whenever start_url
            // is, whatever the caller passed.
            if (!string.IsNullOrEmpty(startUrl)) {
                qsParams.Add("start_url", startUrl);
                skipCover = true;
            }

            if (skipCover) {
                qsParams.Add("skipCover", "1");
            }

            if (shareTarget) {
                qsParams.Add("shareTarget", "1");
            }

            if (LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage)) {
                qsParams.Add("nativeSection", "1");
            }

            return qsParams;
        }

        public static Uri GetAppIndexUri(string startUrl = null, bool skipCover = false, bool shareTarget = false) {
            return WebApp.GetUri(WebApp.AppPath, WebApp.GetAppIndexParams(startUrl, skipCover, shareTarget));
        }

        /// <summary>
        /// Uses the full index parameter set with default arguments. It adds a non-negative random
        /// integer as rand, so successive manifest URIs almost always differ.
        /// </summary>
        public static Uri GetAppManifestUri() {
            Dictionary<string, object> qsParams = WebApp.GetAppIndexParams();
            qsParams.Add("rand", new Random().Next().ToString());
            return WebApp.GetUri("/static/manifest.json", qsParams);
        }

        /// <summary>
        /// An item is displayable if any one of three things is true: it has an article with a URL,
        /// its type is album, image or status, or it has RSS text. A null item is never
        /// displayable.
        /// </summary>
        public static bool CanDisplayItem(Item item) {
            if (item != null) {
                if (item.article != null && !string.IsNullOrEmpty(item.article.url)) {
                    return true;
                } else if (string.Equals(item.type, "album") ||
                    string.Equals(item.type, "image") ||
                    string.Equals(item.type, "status")) {
                    return true;
                } else if (!string.IsNullOrEmpty(item.rssText)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prefers a path that carries the whole item as URL-encoded JSON, including its usage
        /// source list. If fetching the usage source or serializing throws, the warning is logged
        /// and the older path made of section, id and source URL is used instead. Returns null for
        /// a null item or an empty id.
        /// </summary>
        public static string GetAppPathForItem(Item item) {
            if (item != null && !string.IsNullOrEmpty(item.id)) {
                string jsonString = null;

                try {
                    List<Dictionary<string, object>> usageSource = Usage.Instance.GetItemSource(item);
                    Dictionary<string, object> dict = new Dictionary<string, object>() {
                        { "id", item.id },
                        { "sectionID", item.sectionID },
                        { "sourceURL", item.sourceURL },
                        { "partnerID", item.partnerID },
                        { "type", item.type },
                        { "additionalUsage", item.additionalUsage },
                        { "article", item.article },
                        { "usageSource", usageSource },
                    };

                    jsonString = Newtonsoft.Json.JsonConvert.SerializeObject (dict);

                } catch (Exception ex) {
                    Logger.Warn("Failed to serialize item JSON for item {0}: {1}", item.id, ex);
                }

                string url = null;

                if (string.IsNullOrEmpty(jsonString)) {
                    // fall back to old-style item URL
                    string sectionId = string.IsNullOrEmpty(item.sectionID) ? "none" : WebUtility.UrlEncode(item.sectionID);
                    url = String.Format("/singleitem/{0}/{1}/{2}", sectionId, WebUtility.UrlEncode(item.id), WebUtility.UrlEncode(item.sourceURL));
                } else {
                    url = String.Format("/singleitemwithjson/{0}", WebUtility.UrlEncode(jsonString));
                }

                return url;
            }
            return null;
        }

        /// <summary>
        /// Appends "/comments" to the item path. When no item path exists, the null or empty result
        /// is returned unchanged.
        /// </summary>
        public static string GetAppPathForItemComments(Item item) {
            string path = WebApp.GetAppPathForItem(item);
            if (!string.IsNullOrEmpty(path)) {
              path += "/comments";
            }
            return path;
        }

        /// <summary>
        /// Returns null when there is no item or it has no source URL. Otherwise the source URL is
        /// encoded as a single path segment.
        /// </summary>
        public static string GetAppPathForItemFlip(Item item) {
            if (item != null && !string.IsNullOrEmpty(item.sourceURL)) {
                return String.Format("/flip/{0}", WebUtility.UrlEncode(item.sourceURL));
            }
            return null;
        }

        public static string GetAppPathForSectionId(string sectionId) {
            return String.Format("/section/{0}", WebUtility.UrlEncode(sectionId));
        }

        /// <summary>
        /// The host setting must hold an absolute URI, because it is passed to the Uri constructor.
        /// Any path and port already in that host are replaced or kept as UriBuilder decides for
        /// Path.
        /// </summary>
        public static Uri GetUri(string path, Dictionary<string, object> qsParams = null, Dictionary<string, List<string>> additionalParams = null) {
            UriBuilder builder = new UriBuilder(new Uri(LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost)));

            // Only the text before the first '?' becomes the path, and only the text between the
            // first and second '?' is parsed as a query.
            string[] pathAndQueryString = path.Split('?');
            builder.Path = pathAndQueryString[0];

            if (qsParams == null) {
                qsParams = new Dictionary<string, object>();
            }

            // Parameters parsed from the path fill in only the keys the caller did not supply, so
            // explicit values win. For example, path "/a?x=1&y=2" with qsParams {x:"5"} yields x=5
            // and y=2. When the caller passes a dictionary, these keys are added to that same
            // dictionary.
            if (pathAndQueryString.Length > 1) {
                Dictionary<string, object> parsed = HttpUtils.ParseQueryString(pathAndQueryString[1]);
                foreach (KeyValuePair<string, object> kv in parsed) {
                    if (qsParams.ContainsKey(kv.Key) == false) {
                        qsParams.Add(kv.Key, kv.Value);
                    }
                }
            }

            builder.Query = HttpUtils.BuildQueryString(qsParams, additionalParams);

            return builder.Uri;
        }

        /// <summary>
        /// Caller parameters overwrite defaults with the same key, because they are assigned
        /// through the indexer. qsParams must not be null, since it is enumerated directly. The
        /// combined set goes into the query string of "/api/{apiPath}", and the JSON response is
        /// converted to T.
        /// </summary>
        public static async Task<T> MakeAPIRequest<T>(string apiPath, Dictionary<string, string> qsParams,
                                                      CancellationToken? cancellationToken = null, Dictionary<string, List<string>> additionalParams = null) {
            Dictionary<string, object> defaultParams = WebApp.GetDefaultParams();
            foreach (var kv in qsParams) {
                defaultParams[kv.Key] = kv.Value;
            }
            var uri = WebApp.GetUri(string.Format("/api/{0}", apiPath), defaultParams, additionalParams);
            return await HttpUtils.DownloadRemoteFileToJSONObject<T>(uri, cancellationToken);
        }

        /// <summary>
        /// Merges like MakeAPIRequest, but the merged parameters travel in the POST body, not the
        /// URI. The URI keeps only a query that is already embedded in apiPath.
        /// </summary>
        public static async Task<JToken> MakeAPIPostRequest(string apiPath, Dictionary<string, object> qsParams) {
            Dictionary<string, object> defaultParams = WebApp.GetDefaultParams();
            foreach (var kv in qsParams) {
                defaultParams[kv.Key] = kv.Value;
            }

            var uri = WebApp.GetUri(String.Format("/api/{0}", apiPath));
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, httpMethod: HttpMethod.Post, postBody: defaultParams);
        }

        /// <summary>
        /// The visibility flag is sent as the string "public" or "private". It is not sent as a
        /// boolean.
        /// </summary>
        public static async Task<JToken> CreateMagazine(string title, string description, string category, bool isPublic) {
            Dictionary<string, object> qsParams = new Dictionary<string, object>();
            qsParams["title"] = title;
            qsParams["description"] = description;
            qsParams["magazineCategory"] = category;
            qsParams["magazineVisibility"] = isPublic ? "public" : "private";

            var response = await WebApp.MakeAPIPostRequest("curator/createMagazine", qsParams);
            return response;
        }

        /// <summary>
        /// Posts the current user's full state through PutState. The section argument is not read
        /// here.
        /// </summary>
        public static async Task<JToken> Subscribe(Section section) {
            var response = await WebApp.PutState();
            return response;
        }

        /// <summary>
        /// Identical to Subscribe: it posts the current user's state through PutState.
        /// </summary>
        public static async Task<JToken> Unsubscribe(Section section) {
            var response = await WebApp.PutState();
            return response;
        }

        /// <summary>
        /// The parameter set comes entirely from User.Current. The defaults are merged in by
        /// MakeAPIPostRequest, and a user parameter with the same key replaces the default.
        /// </summary>
        public static async Task<JToken> PutState() {
            var qsParams = User.Current.GetPutStateParams();
            var response = await WebApp.MakeAPIPostRequest("social/putState", qsParams);
            return response;
        }

        public static async Task<JToken> UpdateAccountProfile(string name, string username, string description, string avatarImageUrl) {
            Dictionary<string, object> qsParams = new Dictionary<string, object>();
            qsParams["realName"] = name;
            qsParams["username"] = username;
            qsParams["description"] = description;
            qsParams["image"] = avatarImageUrl;

            var response = await WebApp.MakeAPIPostRequest("fenvodex/updateAccountProfile", qsParams);
            return response;
        }

        /// <summary>
        /// Copies the services list with ToList before appending the target, so the caller's list
        /// is not modified. The target is always the last entry.
        /// </summary>
        public static async Task<JToken> ShareWithComment(string target, Item item, IList<string> services, string comment) {
            List<string> serviceTargets = services.ToList();
            serviceTargets.Add(target);

            Dictionary<string, object> qsParams = new Dictionary<string, object>();
            qsParams["url"] = item.sourceURL;
            qsParams["text"] = comment;
            // The section id and item id are included only when they are non-empty. The URL and
            // comment text are always sent, even when null.
            if (!string.IsNullOrEmpty(item.sectionID)) {
                qsParams["sectionid"] = item.sectionID;
            }
            if (!string.IsNullOrEmpty(item.id)) {
                qsParams["oid"] = item.id;
            }
            qsParams["target"] = serviceTargets;

            var response = await WebApp.MakeAPIPostRequest("social/shareWithComment", qsParams);
            return response;
        }

        public static async Task<JToken> ResendEmailConfirmation() {
            // Passes the default parameters as the per-call set. The merge in MakeAPIPostRequest
            // then overwrites each default with an identical value.
            Dictionary<string, object> qsParams = WebApp.GetDefaultParams();
            var response = await WebApp.MakeAPIPostRequest("fenvodex/resendLastEmailConfirmation", qsParams);
            return response;
        }

        public static async Task<JToken> DeleteMagazine(string target) {
            Dictionary<string, object> qsParams;
            qsParams = new Dictionary<string, object>();
            qsParams.Add("target", target);

            var response = await WebApp.MakeAPIPostRequest("curator/destroyMagazine", qsParams);
            return response;
        }

        /// <summary>
        /// The service defaults to "fenvodex" when the caller does not name one.
        /// </summary>
        public static async Task<JToken> RemoveArticle(string itemId, string magazineTarget, string service="fenvodex") {
            Dictionary<string, object> qsParams;
            qsParams = new Dictionary<string, object>();
            qsParams.Add("oid", itemId);
            qsParams.Add("service", service);
            qsParams.Add("target", magazineTarget);

            var response = await WebApp.MakeAPIPostRequest("social/destroy", qsParams);
            return response;
        }

        /// <summary>
        /// Clears the cover by setting coverItemId to an empty string through the generic edit
        /// endpoint.
        /// </summary>
        public static async Task<JToken> ResetCover(string magazineTarget) {
            var qsParams = new Dictionary<string, object>() {
                { "key", "coverItemId" },
                { "value", "" },
                { "target", magazineTarget },
            };
            var response = await WebApp.MakeAPIPostRequest("curator/editMagazine", qsParams);
            return response;
        }

        /// <summary>
        /// The key and value lists pair up by position: coverItemId takes itemId and imageURL takes
        /// imageUrl. Both lists must stay in the same order.
        /// </summary>
        public static async Task<JToken> PromoteToCover(string itemId, string magazineTarget, string imageUrl) {
            var qsParams = new Dictionary<string, object>() {
                { "key", new List<string>() { "coverItemId", "imageURL" } },
                { "value", new List<string>() { itemId, imageUrl } },
                { "target", magazineTarget },
            };
            var response = await WebApp.MakeAPIPostRequest("curator/editMagazine", qsParams);
            return response;
        }

        /// <summary>
        /// Sends four key/value pairs in matching order. Visibility is mapped to "public" or
        /// "private", the same as in CreateMagazine.
        /// </summary>
        public static async Task<JToken> EditMagazine(string magazineTarget, string title, string description, string category, bool isPublic) {
            var qsParams = new Dictionary<string, object>() {
                { "key", new List<string>() { "title", "description", "magazineCategory", "magazineVisibility" } },
                { "value", new List<string>() { title, description, category, isPublic ? "public" : "private" } },
                { "target", magazineTarget },
            };
            var response = await WebApp.MakeAPIPostRequest("curator/editMagazine", qsParams);
            return response;
        }
    }
}
