/*
 * Talks to an OAuth-style remote service that extracts content from a URL. Every request URI is
 * built from the host stored in local settings, plus client id and locale query parameters.
 * ContentExtract first calls TryFetchAccessToken. That method reuses a stored token while more
 * than an hour of it remains. Otherwise it gets an authorization code by following the authorize
 * URI's redirects, trades the code for a token, and stores the token and its expiry in local
 * settings. The token then goes as a query parameter on the extract request, whose raw response
 * text is returned.
 */
using Fenvodex.Device;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Web.Http;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Fenvodex.Services
{
    class Flea
    {
        static readonly string kAuthPath = "oauth/authorize";
        static readonly string kAccessTokenPath = "oauth/token";
        static readonly string kContentExtractPath = "content/extract";
        static readonly string kAuthTestUrl = "https://portal.example";
        static readonly string kDeviceType = "winphone";
        static readonly string kClientId = "YOUR_CLIENT_ID";
        /// <summary>
        /// A stored token counts as stale this long before its recorded expiry, so a token expiring
        /// at 12:00 UTC is reused only until 11:00.
        /// </summary>
        static readonly TimeSpan kTokenRefreshTimeThreshold = TimeSpan.FromHours(1);

        /// <summary>
        /// Adds client_id and locale to the given dictionary in place and returns it; Add throws if
        /// the caller already included either key.
        /// </summary>
        public static Dictionary<string, object> GetQueryParams(Dictionary<string, object> qsParams = null)
        {
            qsParams = qsParams ?? new Dictionary<string, object>();
            qsParams.Add("client_id", kClientId);
            qsParams.Add("locale", DeviceInfo.Language);
            return qsParams;
        }

        /// <summary>
        /// The stored host supplies scheme and authority, Path replaces any path it had, and the
        /// query is rebuilt from the parameters, so kAuthPath gives
        /// host/oauth/authorize?client_id=...&amp;locale=...; new Uri throws if the setting is null
        /// or not an absolute URI.
        /// </summary>
        public static Uri GetUri(string path, Dictionary<string, object> qsParams = null)
        {
            var fleaHostString = LocalSettings.Instance.GetString(LocalSettingsKey.FleaHost);
            var uriBuilder = new UriBuilder(new Uri(fleaHostString));

            uriBuilder.Path = path;
            uriBuilder.Query = HttpUtils.BuildQueryString(GetQueryParams(qsParams));

            return uriBuilder.Uri;
        }


        /// <summary>
        /// Follows the authorize endpoint's redirects and reads "code" from the query of the final
        /// URI; returns null when there is no final URI or it has no code.
        /// </summary>
        private static async Task<string> FetchAuthCode()
        {
            string code = null;

            var qsParams = new Dictionary<string, object>();
            qsParams.Add("response_type", "code");
            qsParams.Add("redirect_uri", kAuthTestUrl);
            var authorizeUri = GetUri(kAuthPath, qsParams);

            Uri redirectedUri = await HttpUtils.GetRemoteUriAfterRedirects(authorizeUri);

            Logger.Debug("[FlipmagWebView] Fetch auth code for token fetcher");
            if (redirectedUri != null)
            {
                var queries = HttpUtils.ParseQueryString(redirectedUri.Query);
                code = queries.ContainsKey("code") ? queries["code"] as string : null;
            }
            return code;
        }

        /// <summary>
        /// 1. Checking local token
        /// 2. If token exist, return it, else continue
        /// 3. Fetch token from remote, and refresh local values. Finally, return token.
        /// </summary>
        public static async Task<string> TryFetchAccessToken()
        {
            // get flipmag access token from local
            var accessToken = LocalSettings.Instance.GetString(LocalSettingsKey.FleaAccessToken);
            var expiredDateString = LocalSettings.Instance.GetString(LocalSettingsKey.FleaExpiredAt);

            string authCode = null;
            // Reuse is tried only when both the token and its expiry are stored; otherwise a new
            // authorization code is fetched.
            if (!string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(expiredDateString))
            {
                try
                {
                    // If the stored expiry can't be parsed, the warning is logged, no code is
                    // fetched and the stored token is returned unchanged.
                    DateTime expiredAt = Convert.ToDateTime(expiredDateString);
                    if (DateTime.UtcNow <= expiredAt - kTokenRefreshTimeThreshold)
                    {
                        Logger.Debug("[FlipmagWebView] Get flipmag access token from local");
                        return accessToken;
                    }
                    accessToken = null;
                    authCode = await FetchAuthCode();
                }
                catch (Exception ex)
                {
                    Logger.Warn("[FlipmagWebView] Failed getting expired date time: {0}", ex);
                }
            }
            else
            {
                accessToken = null;
                authCode = await FetchAuthCode();
            }

            // The token endpoint is called only with a code; without one, the result is null
            // except after the parse failure above.
            if (authCode != null)
            {
                // get flipmag access token from remote
                var qsParams = new Dictionary<string, object>();
                qsParams.Add("grant_type", "authorization_code");
                qsParams.Add("code", authCode);
                qsParams.Add("redirect_uri", kAuthTestUrl);

                Logger.Debug("[FlipmagWebView] Refresh flipmag access token from remote");
                var accessTokenUri = GetUri(kAccessTokenPath, qsParams);

                if (accessTokenUri != null)
                {
                    // The grant parameters travel in the query string, with no body or extra
                    // headers.
                    var response = await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(accessTokenUri, null, HttpMethod.Post, null, null, null);
                    if (response != null)
                    {
                        accessToken = (string)response["access_token"];
                        var expiredIn = (string)response["expires_in"];
                        // expires_in is in seconds, so "7200" stores an expiry two hours from now,
                        // while a 3600-second token already falls inside the one-hour threshold
                        // and is refreshed on the next call. If either member is missing, nothing
                        // is stored, but a token that was found is still returned.
                        if (accessToken != null && expiredIn != null)
                        {
                            // refresh flipmag access token from local values
                            LocalSettings.Instance.SetString(LocalSettingsKey.FleaAccessToken, accessToken);
                            // ToString here and Convert.ToDateTime above both use the current
                            // culture, so the value round-trips only while that culture stays the
                            // same.
                            LocalSettings.Instance.SetString(LocalSettingsKey.FleaExpiredAt, DateTime.UtcNow.AddSeconds(Convert.ToDouble(expiredIn)).ToString());
                        }
                    }
                }
            }

            return accessToken;
        }

        /// <summary>
        /// Extract magazine content from URL.
        /// </summary>
        public static async Task<string> ContentExtract(string sourceURL)
        {
            string jsonString = null;

            var accessToken = await TryFetchAccessToken();
            // Without a token no request is made and null is returned.
            if (!string.IsNullOrEmpty(accessToken))
            {
                // get content from remote
                var qsParams = new Dictionary<string, object>();
                qsParams.Add("url", sourceURL);
                qsParams.Add("access_token", accessToken);
                qsParams.Add("deviceType", kDeviceType);
                qsParams.Add("screensize", "0.6");

                var contentUri = GetUri(kContentExtractPath, qsParams);

                if (contentUri != null)
                {
                    // The response body is returned as text and is not parsed here.
                    jsonString = await HttpUtils.DownloadRemoteFileToString(contentUri, null);
                }
            }

            return jsonString;
        }
    }
}
