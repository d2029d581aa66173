/*
 * Builds request URIs for a remote content service and calls it for feeds, accounts, social
 * actions, image uploads and magazine editing. Every request goes through GetUri, which takes the
 * host from local settings (or a stored proxy host when asked), merges the caller's query values
 * over the device and user defaults from GetDefaultParams, and builds the query string. HttpUtils
 * then fetches the result and parses it as JSON. Most paths end in the current user's id.
 * UpdateFeed alone keeps shared static state: a cached list of section ids, a counter that sets
 * proxy use for cover-story loads, and the last cover-sections value.
 */
namespace Fenvodex.Services
{
    using Fenvodex.Data;
    using Fenvodex.Device;
    using Fenvodex.Models;
    using Fenvodex.Static;
    using Fenvodex.Strings;
    using Fenvodex.Utils;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.Graphics.Imaging;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using Windows.Web.Http;

    /// <summary>
    /// All methods are static. The only state is the three static fields below, all used by
    /// UpdateFeed; nothing here locks them, so concurrent UpdateFeed calls read and change them
    /// together.
    /// </summary>
    internal class Flap
    {
        /// <summary>
        /// Counts down the forced choice for cover-story loads: at 2 the next eligible call goes
        /// through the proxy, at 1 the next goes direct without a page key, and at 0 it goes
        /// direct. Only UpdateFeed lowers it, and nothing in this class raises it again.
        /// </summary>
        private static int _coverStoryProxyCallCounter = 2;
        /// <summary>
        /// Section ids read from the CachedSectionIds app-config entry on first use; requests for
        /// these sections go to the proxy getSection endpoint. If deserialization yields null, the
        /// field stays null and is read again on the next call.
        /// </summary>
        private static List<string> _cachedSectionIds;
        /// <summary>
        /// Last non-empty coverSections value passed with the cover-stories section. It is reused
        /// as csections when no locally stored subscription is in the cached list.
        /// </summary>
        private static string _coverStroyCoverSection = null;

        /// <summary>
        /// Returns a new dictionary on each call holding device, language, region and user values.
        /// cb is the current UTC time formatted with the current culture, so it differs between
        /// calls.
        /// </summary>
        public static Dictionary<string, object> GetDefaultParams()
        {
            var dictionary = new Dictionary<string, object> {
                { "udid", DeviceInfo.Udid },
                { "tuuid", DeviceInfo.Tuuid },
                { "ver", DeviceInfo.AppVersion },
                { "device", DeviceInfo.DeviceName },
                { "model", DeviceInfo.ModelName },
                { "manufacturer", DeviceInfo.ManufacturerName },
                { "lang", DeviceInfo.Language },
                { "inputlang", DeviceInfo.Language },
                { "locale", DeviceInfo.Region },
                { "userid", User.Current.Id.ToString() },
                { "idiom", DeviceInfo.IdiomName },
                { "cb", DateTime.UtcNow.ToString() }
            };
            
            // locale_cg is added only when a content-guide edition locale has been stored;
            // otherwise the key is absent rather than empty.
            string contentGuideEditionLocale = LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale);
            if (!string.IsNullOrEmpty(contentGuideEditionLocale))
            {
                dictionary["locale_cg"] = contentGuideEditionLocale;
            }
            dictionary["variant"] = "china";
            return dictionary;
        }

        /// <summary>
        /// Starts from a fresh default set and copies each caller value over it, so a caller key
        /// replaces a default of the same name; passing userid, for example, replaces the default
        /// userid. The caller's dictionary is read, not changed.
        /// </summary>
        public static Dictionary<string, object> GetQueryParams(Dictionary<string, object> qsParams = null)
        {
            Dictionary<string, object> queryParams = GetDefaultParams();
            if (qsParams != null)
            {
                foreach (var pair in qsParams)
                {
                    queryParams[pair.Key] = pair.Value;
                }
            }
            return queryParams;
        }

        /// <summary>
        /// Path replaces any path carried by the stored host. The query is rebuilt from the merged
        /// parameters plus the multi-valued additionalParams, which HttpUtils turns into the query
        /// string.
        /// </summary>
        public static Uri GetUri(string path, Dictionary<string, object> qsParams = null, Dictionary<string, List<string>> additionalParams = null, bool useProxy = false)
        {
            string host = LocalSettings.Instance.GetString(LocalSettingsKey.FlapHost);
            // The proxy host is used only when the caller asks for it and one is stored; otherwise
            // the request goes to the normal host without any sign of the change.
            if (useProxy && !string.IsNullOrEmpty(LocalSettings.Instance.GetString(LocalSettingsKey.ProxyHost)))
            {
                host = LocalSettings.Instance.GetString(LocalSettingsKey.ProxyHost);
            }
            // new Uri throws if the chosen host is null or not an absolute URI, so both stored
            // hosts must be full URIs with a scheme.
            UriBuilder builder = new UriBuilder(new Uri(host));
            builder.Path = path;
            builder.Query = HttpUtils.BuildQueryString(GetQueryParams(qsParams), additionalParams);
            return builder.Uri;
        }

        /// <summary>
        /// Fetches a static JSON resource through the proxy and deserializes it to T. The caller's
        /// qsParams dictionary is modified in place; a new one is created only when none is given.
        /// </summary>
        public static async Task<T> GetStaticJsonFile<T>(string jsonFileName, Dictionary<string, object> qsParams = null)
        {
            if (qsParams == null)
            {
                qsParams = new Dictionary<string, object>();
            }
            // resource is the file name up to its first dot, e.g. "config.json" gives "config" and
            // "a.b.json" gives "a". Add throws if the caller already supplied a resource key.
            qsParams.Add("resource", jsonFileName.Split('.')[0]);
            Uri uri = GetUri(string.Format("proxy/v1/static/{0}", jsonFileName), qsParams, null, true);
            return await HttpUtils.DownloadRemoteFileToJSONObject<T>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Loads one page of a section feed. It first chooses between the proxy getSection endpoint
        /// and the direct updateFeed endpoint. When the proxy answer is missing or not code 200, it
        /// retries once at updateFeed.
        /// </summary>
        public static async Task<UpdateFeedResponse> UpdateFeed(string sectionId, int limit, bool wasAutoRefresh, string pageKey = null, string coverSections = null)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "limit", limit },
                { "sections", sectionId },
                { "wantsMetadata", true },
                { "nostream", "1" },
                { "wasAutoRefresh", wasAutoRefresh ? "true" : "false" }
            };
            // pageKey is sent only when non-empty, so a null or empty key leaves it out of the
            // query.
            if (!string.IsNullOrEmpty(pageKey))
            {
                queryParams.Add("pageKey", pageKey);
            }
            // coverSections is sent and remembered only for the cover-stories section. A call with
            // no coverSections keeps the value stored earlier.
            if (string.Equals(sectionId, "auth/fenvodex/coverstories") && !string.IsNullOrEmpty(coverSections))
            {
                _coverStroyCoverSection = coverSections;
                queryParams.Add("coverSections", coverSections);
            }
            // The cached list is loaded from app config once and then reused by every later call.
            if (_cachedSectionIds == null)
            {
                _cachedSectionIds = JsonConvert.DeserializeObject<List<string>>(((JToken)AppConfig.Instance.Get("CachedSectionIds", "")).ToString());
            }
            // By default a section uses the proxy only when it appears in the cached list. For
            // example, with cached ids [a, b], section b goes to the proxy and section c goes
            // direct.
            bool useFlapProxy = (_cachedSectionIds != null) && (_cachedSectionIds.Count > 0) && (_cachedSectionIds.IndexOf(sectionId) != -1);
            // For cover stories, with EnableCoverStoryCache on and a non-zero user id, the counter
            // overrides that default. Traced from the initial value: the first call uses the proxy
            // with csections, the second goes direct with pageKey removed, and every later call
            // goes direct, whatever the cached list holds. With the flag off or user id 0, the
            // default above stands.
            if ((bool)AppConfig.Instance.Get("EnableCoverStoryCache", false) && string.Equals(sectionId, "auth/fenvodex/coverstories") && (User.Current.Id != 0))
            {
                // First eligible call: lower the counter and force the proxy.
                if (_coverStoryProxyCallCounter == 2)
                {
                    _coverStoryProxyCallCounter--;
                    useFlapProxy = true;
                    // csections is computed only when the cached list is non-empty. It collects
                    // the local subscriptions whose remoteid is in the cached list, each once, in
                    // subscription order.
                    if ((_cachedSectionIds != null) && (_cachedSectionIds.Count > 0))
                    {
                        IList<Subscription> items = await User.Current.GetUserSubscriptionFromLocal();
                        List<string> cachedSubscriptionIds = new List<string>();
                        if (items != null)
                        {
                            foreach (Subscription item in items)
                            {
                                // Empty remote ids and repeats are skipped, so two subscriptions
                                // sharing a remoteid add it once.
                                if (!string.IsNullOrEmpty(item.remoteid) && (_cachedSectionIds.IndexOf(item.remoteid) != -1) && (cachedSubscriptionIds.IndexOf(item.remoteid) == -1))
                                {
                                    cachedSubscriptionIds.Add(item.remoteid);
                                }
                            }
                        }
                        // Example: cached [x, y, z] and subscriptions with remoteids y, q, x give
                        // csections "y,x".
                        if (cachedSubscriptionIds.Count > 0)
                        {
                            queryParams.Add("csections", string.Join(",", cachedSubscriptionIds));
                        }
                        else if ((cachedSubscriptionIds.Count == 0) && !string.IsNullOrEmpty(_coverStroyCoverSection))
                        {
                            // With no matching subscription, the stored cover-sections value is
                            // sent instead. If that is also empty, csections is left out.
                            queryParams.Add("csections", _coverStroyCoverSection);
                        }
                    }
                }
                else if (_coverStoryProxyCallCounter == 1)
                {
                    // The second eligible call drops any page key, so the direct request goes
                    // without one even when the caller passed it.
                    _coverStoryProxyCallCounter--;
                    useFlapProxy = false;
                    queryParams.Remove("pageKey");
                }
                else
                {
                    // With the counter at zero, cover stories go direct even when the section is
                    // in the cached list.
                    useFlapProxy = false;
                }
            }
            UpdateFeedResponse response = null;
            Stopwatch stopwatch = new Stopwatch();
            // Only the leg that is returned gets timed. On proxy failure the stopwatch is
            // restarted, so the reported update-feed time covers the direct retry alone.
            if (useFlapProxy)
            {
                Uri uri;
                stopwatch.Start();
                uri = Flap.GetUri(string.Format("proxy/v1/getSection/{0}", User.Current.Id), queryParams, null, true);
                response = await HttpUtils.DownloadRemoteFileToJSONObject<UpdateFeedResponse>(uri, null, null, null, null, null);

                // A null response, or any code other than 200 (including a missing code), counts
                // as a proxy failure. It triggers one direct retry with the same query values
                // against the normal host. That retry's result is returned as is, even if it also
                // failed.
                if ((response == null) || (response.code != 200))
                {
                    // The failure is reported with the response code as text, or with an empty
                    // string when there is no response or no code.
                    Umeng.TrackGetSectionFailed(sectionId, (response != null) && (response.code != null) ? response.code.Value.ToString() : "");
                    stopwatch.Restart();
                    uri = Flap.GetUri(string.Format("v1/users/updateFeed/{0}", User.Current.Id), queryParams, null, false);
                    response = await HttpUtils.DownloadRemoteFileToJSONObject<UpdateFeedResponse>(uri, null, null, null, null, null);
                    stopwatch.Stop();
                    Umeng.TrackUpdateFeed(stopwatch.ElapsedMilliseconds);
                }
                else
                {
                    stopwatch.Stop();
                    Umeng.TrackGetSection(stopwatch.ElapsedMilliseconds);
                }
            }
            else
            {
                // Direct path: one request to updateFeed, timed and reported the same way as the
                // fallback.
                stopwatch.Start();
                Uri uri = Flap.GetUri(string.Format("v1/users/updateFeed/{0}", User.Current.Id), queryParams, null, false);
                response = await HttpUtils.DownloadRemoteFileToJSONObject<UpdateFeedResponse>(uri, null, null, null, null, null);
                stopwatch.Stop();
                Umeng.TrackUpdateFeed(stopwatch.ElapsedMilliseconds);
            }
            return response;
        }

        /// <summary>
        /// Requests cover data for several sections in one call. The ids are joined with commas
        /// into one sections value, e.g. [a, b] gives "a,b"; an empty list sends an empty value.
        /// </summary>
        public static async Task<SectionCoverResponse> GetSectionCover(IList<string> sectionIds)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "sections", string.Join(",", sectionIds) }
            };
            Uri uri = GetUri(string.Format("v1/users/sectionCover/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<SectionCoverResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Calls the removeService endpoint with the given service name and returns the raw JSON.
        /// </summary>
        public static async Task<JToken> RemoveService(string service)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", service }
            };
            Uri uri = GetUri(string.Format("v1/users/removeService/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        public static async Task<JToken> GetUserInfo()
        {
            // userid repeats the value the defaults already carry, so the merge in GetQueryParams
            // leaves it unchanged.
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "userid", User.Current.Id.ToString() },
                { "states", "user" }
            };
            Uri uri = GetUri(string.Format("v1/fenvodex/userInfo/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// The user name goes in the query string. The password is passed only in the POST body
        /// dictionary, so it never appears in the URI.
        /// </summary>
        public static async Task<JToken> Login(string userName, string password)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "username", userName },
                { "states", "user" },
                { "forgetCurrentAccount", "true" }
            };
            Dictionary<string, object> bodyParams = new Dictionary<string, object> {
                { "password", password }
            };
            Uri uri = GetUri(string.Format("v1/fenvodex/login/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, bodyParams, null, null);
        }

        /// <summary>
        /// As with Login, the password goes in the POST body dictionary while the name and email go
        /// in the query string.
        /// </summary>
        public static async Task<JToken> CreateAccount(string fullName, string password, string email)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "realName", fullName },
                { "email", email }
            };
            Dictionary<string, object> bodyParams = new Dictionary<string, object> {
                { "password", password }
            };
            Uri uri = GetUri(string.Format("v1/fenvodex/create/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, bodyParams, null, null);
        }

        /// <summary>
        /// All four profile values are sent as query parameters with no explicit method. A null
        /// value is handed to the query builder unchanged.
        /// </summary>
        public static async Task<JToken> UpdateAccountProfile(string name, string username, string description, string avatarImageUrl)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { 
                    "realName",
                     name
                },
                { 
                    "username",
                     username
                },
                { 
                    "description",
                     description
                },
                { 
                    "image",
                     avatarImageUrl
                }
            };
            Uri uri = GetUri(string.Format("v1/fenvodex/updateAccountProfile/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Sends only the default parameters to the resend endpoint.
        /// </summary>
        public static async Task<JToken> ResendEmailConfirmation()
        {
            string path = string.Format("v1/fenvodex/resendLastEmailConfirmation/{0}", User.Current.Id);
            Uri uri = GetUri(path, null, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Uploads an image of type avatar and returns the server's result string. It returns null
        /// when the response is missing or unsuccessful, or when any step throws. The file is
        /// decoded only to read its pixel size; the same stream is then scaled so its larger side
        /// is at most 512 pixels and posted as JPEG.
        /// </summary>
        public static async Task<string> UploadAvatarImage(StorageFile file)
        {
            try
            {
                string path = string.Format("v1/fenvodex/uploadImage/{0}", User.Current.Id);
                var queryParams = new Dictionary<string, object> {
                    { "type", "avatar" }
                };
                var uri = GetUri(path, queryParams, null, false);

                using (var stream = await file.OpenAsync(FileAccessMode.Read))
                {
                    var decoder = await BitmapDecoder.CreateAsync(stream);
                    var resizedStream = await ImageUtils.ResizeImageStreamToMaxDimension(512, decoder.PixelWidth, decoder.PixelHeight, stream);
                    var imageJson = await HttpUtils.PostBodyToJSONResponse(uri, resizedStream.AsStreamForRead(), "image/jpeg");
                    // result is returned only when the JSON is present and its success field reads
                    // as true. If the success field is missing, the bool cast throws, and the
                    // catch below turns that into null.
                    if ((imageJson != null) && (bool)imageJson["success"] && !string.IsNullOrEmpty((string)imageJson["success"]))
                    {
                        return (string)imageJson["result"];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to reading the response, is logged as a
                // warning and ends in the null return.
                Logger.Warn("Failed uploading avatar image to FLAP: {0}", ex);
            }
            return null;
        }

        /// <summary>
        /// Same steps as UploadAvatarImage, but with type cover and a 1920-pixel cap on the larger
        /// side.
        /// </summary>
        public static async Task<string> UploadCoverImage(StorageFile file)
        {
            try
            {
                string path = string.Format("v1/fenvodex/uploadImage/{0}", User.Current.Id);
                var queryParams = new Dictionary<string, object> {
                    { "type", "cover" }
                };
                var uri = GetUri(path, queryParams, null, false);

                using (var stream = await file.OpenAsync(FileAccessMode.Read))
                {
                    var decoder = await BitmapDecoder.CreateAsync(stream);
                    var resizedStream = await ImageUtils.ResizeImageStreamToMaxDimension(1920, decoder.PixelWidth, decoder.PixelHeight, stream);
                    var imageJson = await HttpUtils.PostBodyToJSONResponse(uri, resizedStream.AsStreamForRead(), "image/jpeg");
                    if ((imageJson != null) && (bool)imageJson["success"] && !string.IsNullOrEmpty((string)imageJson["success"]))
                    {
                        return (string)imageJson["result"];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Failed uploading avatar image to FLAP: {0}", ex);
            }
            return null;
        }

        /// <summary>
        /// Looks up activity for a single item, passed as oid.
        /// </summary>
        public static async Task<CommentaryResponse> GetActivity(string itemId)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "oid", itemId }
            };
            Uri uri = GetUri(string.Format("v1/social/activity/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<CommentaryResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// pageKey is always added here, even when null, unlike GetFollowers, which leaves out an
        /// empty key.
        /// </summary>
        public static async Task<SectionListResponse> GetSectionList(string service, string pageKey)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", service },
                { "pageKey", pageKey }
            };
            Uri uri = GetUri(string.Format("v1/social/sectionList/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<SectionListResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Follow and Unfollow send the user fields as POST body values; the query string carries
        /// only the defaults.
        /// </summary>
        public static async Task<JToken> Follow(string userName, string service, string serviceUserid)
        {
            Dictionary<string, object> bodyParams = new Dictionary<string, object> {
                { "username", userName },
                { "service", service },
                { "serviceUserid", serviceUserid }
            };
            Uri uri = GetUri(string.Format("v1/social/follow/{0}", User.Current.Id), null, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, bodyParams, null, null);
        }

        public static async Task<JToken> Unfollow(string userName, string service, string serviceUserid)
        {
            Dictionary<string, object> bodyParams = new Dictionary<string, object> {
                { "username", userName },
                { "service", service },
                { "serviceUserid", serviceUserid }
            };
            Uri uri = GetUri(string.Format("v1/social/unfollow/{0}", User.Current.Id), null, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, bodyParams, null, null);
        }

        public static async Task<FollowsResponse> GetFollows(string service, string serviceUserid)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", service },
                { "serviceUserid", serviceUserid }
            };
            Uri uri = GetUri(string.Format("v1/social/follows/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<FollowsResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// With an empty pageKey, the query carries no page key.
        /// </summary>
        public static async Task<FollowsResponse> GetFollowers(string service, string serviceUserid, string pageKey)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", service },
                { "serviceUserid", serviceUserid }
            };
            if (!string.IsNullOrEmpty(pageKey))
            {
                queryParams["pageKey"] = pageKey;
            }
            Uri uri = GetUri(string.Format("v1/social/followers/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<FollowsResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// showStaffPicks is sent as the text "true" or "false".
        /// </summary>
        public static async Task<FollowsResponse> GetSuggestedFollows(string service, bool showStaffPicks = false)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", service },
                { "showStaffPicks", showStaffPicks ? "true" : "false" }
            };
            Uri uri = GetUri(string.Format("v1/social/suggestedFollows/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<FollowsResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// The email list is posted in the body as one list value under email, and the service is
        /// fixed to fenvodex.
        /// </summary>
        public static async Task<FollowsResponse> GetSuggestedFollowsFromEmail(List<string> emails)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "service", "fenvodex" }
            };
            Dictionary<string, object> bodyParams = new Dictionary<string, object> {
                { "email", emails }
            };
            Uri uri = GetUri(string.Format("v1/social/suggestedFollowsFromEmail/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<FollowsResponse>(uri, null, HttpMethod.Post, bodyParams, null, null);
        }

        public static async Task<CommentaryResponse> GetCommentary(string itemId)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "oid", itemId }
            };
            Uri uri = GetUri(string.Format("v1/social/commentary/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<CommentaryResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Multi-item variant: the ids are copied into a list and passed under oid through
        /// additionalParams rather than joined into one string, so HttpUtils decides how the
        /// repeated values appear.
        /// </summary>
        public static async Task<CommentaryResponse> GetCommentary(IList<string> itemIds)
        {
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>> {
                { "oid", itemIds.ToList<string>() }
            };
            Uri uri = GetUri(string.Format("v1/social/commentary/{0}", User.Current.Id), null, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<CommentaryResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// see_more is added only when non-empty. The optional cancellation token is handed to
        /// HttpUtils so the caller can abort the search.
        /// </summary>
        public static async Task<SearchResponse> SectionSearch(string query, string categories, string seeMore = null, CancellationToken? cancellationToken = null)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "q", query },
                { "categories", categories },
                { "nostream", "1" }
            };
            if (!string.IsNullOrEmpty(seeMore))
            {
                queryParams.Add("see_more", seeMore);
            }
            Uri uri = GetUri(string.Format("v1/social/sectionSearch/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<SearchResponse>(uri, cancellationToken, null, null, null, null);
        }

        /// <summary>
        /// The caller's dictionary is used as the query with nothing added here; the defaults are
        /// merged underneath it.
        /// </summary>
        public static async Task<Response> FlagItem(Dictionary<string, object> qsParams)
        {
            Uri uri = GetUri(string.Format("v1/social/flagItem/{0}", User.Current.Id), qsParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<Response>(uri, null, null, null, null, null);
        }

        public static async Task<Response> LikeItem(string itemId, string service, bool isLiked)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "oid", itemId },
                { "service", service }
            };
            // The path selects the action: isLiked true gives v1/social/like/{id} and false gives
            // v1/social/unlike/{id}.
            Uri uri = GetUri(string.Format("v1/{0}/{1}", isLiked ? "social/like" : "social/unlike", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<Response>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// The comment is sent as the text query parameter.
        /// </summary>
        public static async Task<Response> ReplyItem(string itemId, string comment, string service)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "oid", itemId },
                { "text", comment },
                { "service", service }
            };
            Uri uri = GetUri(string.Format("v1/social/reply/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<Response>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Shares an item to several targets. The item URL and comment go in the query; sectionid
        /// and oid are added only when the item has them. The POST carries no body values.
        /// </summary>
        public static async Task<JToken> ShareWithComment(string target, Item item, IList<string> services, string comment)
        {
            Dictionary<string, object> qsParams = new Dictionary<string, object> {
                { "url", item.sourceURL },
                { "text", comment }
            };
            if (!string.IsNullOrEmpty(item.sectionID))
            {
                qsParams["sectionid"] = item.sectionID;
            }
            if (!string.IsNullOrEmpty(item.id))
            {
                qsParams["oid"] = item.id;
            }
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>>();
            // targets is a copy of services with target appended last, e.g. services [s1, s2] and
            // target m give [s1, s2, m]. The caller's list is not changed.
            List<string> targets = services.ToList<string>();
            targets.Add(target);
            additionalParams["target"] = targets;
            Uri uri = GetUri(string.Format("v1/social/shareWithComment/{0}", User.Current.Id), qsParams, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, null, null, null);
        }

        /// <summary>
        /// URL-only variant: shares to the given services with no extra target and no item ids.
        /// </summary>
        public static async Task<JToken> ShareWithComment(IList<string> services, string comment, string url)
        {
            Dictionary<string, object> qsParams = new Dictionary<string, object> {
                { "url", url },
                { "text", comment }
            };
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>>();
            List<string> targets = services.ToList<string>();
            additionalParams["target"] = targets;
            Uri uri = GetUri(string.Format("v1/social/shareWithComment/{0}", User.Current.Id), qsParams, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, null, null, null);
        }

        /// <summary>
        /// Calls the destroy endpoint for one item in a magazine; service defaults to fenvodex.
        /// </summary>
        public static async Task<JToken> RemoveArticle(string itemId, string magazineTarget, string service = "fenvodex")
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "oid", itemId },
                { "service", service },
                { "target", magazineTarget }
            };
            Uri uri = GetUri(string.Format("v1/social/destroy/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// The posted body values come entirely from User.Current.GetPutStateParams; the query
        /// carries only the defaults.
        /// </summary>
        public static async Task<JToken> PutState()
        {
            Uri uri = GetUri(string.Format("v1/social/putState/{0}", User.Current.Id), null, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, User.Current.GetPutStateParams(), null, null);
        }

        /// <summary>
        /// Passes the current user id as ownerid.
        /// </summary>
        public static async Task<MagazineResponse> GetMagazines()
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "ownerid", User.Current.Id.ToString() }
            };
            Uri uri = GetUri(string.Format("v1/curator/magazines/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<MagazineResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Like GetMagazines, but passes the user id as contributorid instead of ownerid.
        /// </summary>
        public static async Task<MagazineResponse> GetContributorMagazines()
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "contributorid", User.Current.Id.ToString() }
            };
            Uri uri = GetUri(string.Format("v1/curator/contributorMagazines/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<MagazineResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Visibility is sent as public or private, chosen by isPublic.
        /// </summary>
        public static async Task<CreateMagazineResponse> CreateMagazine(string title, string description, string category, bool isPublic)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "title", title },
                { "description", description },
                { "magazineCategory", category },
                { "magazineVisibility", isPublic ? "public" : "private" }
            };
            Uri uri = GetUri(string.Format("v1/curator/createMagazine/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<CreateMagazineResponse>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Calls destroyMagazine for the given target.
        /// </summary>
        public static async Task<JToken> DeleteMagazine(string target)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "target", target }
            };
            Uri uri = GetUri(string.Format("v1/curator/destroyMagazine/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Uses editMagazine with a single key, coverItemId, and an empty value. The same endpoint
        /// is used with paired key and value lists by PromoteToCover and EditMagazine.
        /// </summary>
        public static async Task<JToken> ResetCover(string magazineTarget)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "key", "coverItemId" },
                { "value", "" },
                { "target", magazineTarget }
            };
            Uri uri = GetUri(string.Format("v1/curator/editMagazine/{0}", User.Current.Id), queryParams, null, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// The key and value lists are matched by position: coverItemId pairs with itemId and
        /// imageURL with imageUrl. Reordering one list without the other would assign each value to
        /// the other key.
        /// </summary>
        public static async Task<JToken> PromoteToCover(string itemId, string magazineTarget, string imageUrl)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "target", magazineTarget }
            };
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>>();
            List<string> keys = new List<string> {
                { "coverItemId" },
                { "imageURL" }
            };
            additionalParams.Add("key", keys);
            List<string> values = new List<string> {
                { itemId },
                { imageUrl }
            };
            additionalParams.Add("value", values);
            Uri uri = GetUri(string.Format("v1/curator/editMagazine/{0}", User.Current.Id), queryParams, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Overload without an item id: only imageURL is set, as a one-element key and value pair.
        /// </summary>
        public static async Task<JToken> PromoteToCover(string magazineTarget, string imageUrl)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "target", magazineTarget }
            };
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>>();
            List<string> keys = new List<string> {
                { "imageURL" }
            };
            additionalParams.Add("key", keys);
            List<string> values = new List<string> {
                { imageUrl }
            };
            additionalParams.Add("value", values);
            Uri uri = GetUri(string.Format("v1/curator/editMagazine/{0}", User.Current.Id), queryParams, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }

        /// <summary>
        /// Sends four edits in one request, with keys and values paired by index.
        /// </summary>
        public static async Task<JToken> EditMagazine(string magazineTarget, string title, string description, string category, bool isPublic)
        {
            Dictionary<string, object> queryParams = new Dictionary<string, object> {
                { "target", magazineTarget }
            };
            Dictionary<string, List<string>> additionalParams = new Dictionary<string, List<string>>();
            List<string> keys = new List<string> {
                { "title" },
                { "description" },
                { "magazineCategory" },
                { "magazineVisibility" }
            };
            additionalParams.Add("key", keys);
            // The order must match the keys above: title, description, magazineCategory, then
            // visibility as public or private.
            List<string> values = new List<string> {
                { title },
                { description },
                { category },
                { isPublic ? "public" : "private" }
            };
            additionalParams.Add("value", values);
            Uri uri = GetUri(string.Format("v1/curator/editMagazine/{0}", User.Current.Id), queryParams, additionalParams, false);
            return await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, null, null, null, null);
        }
    }
}
