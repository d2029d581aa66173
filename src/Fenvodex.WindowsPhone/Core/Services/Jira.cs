/*
 * Files bug reports through the issue tracker's REST API. CreateTicket posts an issue that
 * combines caller text with device details and returns the new issue key. UploadAttachments then
 * posts files, up to three log files and the last page screenshot to that key. Both calls share
 * the base URI and header set built once in the static constructor, and the key from CreateTicket
 * is what UploadAttachments needs.
 */
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Storage;
using Fenvodex.Device;
using System.IO;
using Windows.Storage.Streams;
using Windows.Web.Http;
using Newtonsoft.Json.Linq;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Fenvodex.Services
{
    public class Jira
    {
        public const string kProjectInternal = "WIN";
        public const string kProjectExternal = "EWB";

        private const string kHost = "https://issues.example";
        private const string kPath = "/rest/api/2/";
        private const string kBasicAuthHeader = "Basic " + "YOUR_BASIC_AUTH_CREDENTIALS";

        private static readonly Uri kBaseUri;
        /// <summary>
        /// Both requests send this same header set.
        /// </summary>
        private static readonly Dictionary<string, string> kHeaders;

        static Jira()
        {
            kBaseUri = new Uri(new Uri(kHost), kPath);
            kHeaders = new Dictionary<string, string>()
            {
                { "Authorization",   kBasicAuthHeader },
                { "X-Atlassian-Token", "nocheck" },
            };
        }

        /// <summary>
        /// Resolves apiMethod against kBaseUri. Because kPath ends in a slash, "issue" gives
        /// /rest/api/2/issue rather than replacing the "2" segment.
        /// </summary>
        private static Uri GetUri(string apiMethod)
        {
            Uri finalUri = new Uri(kBaseUri, apiMethod);
            return finalUri;
        }

        public static async Task<string> CreateTicket(string project, string summary, string description, string email, string reproducibility)
        {
            // POST /rest/api/2/issue
            var uri = GetUri("issue");
            // Issue type and reproducibility are sent as objects holding an id, while the other
            // custom fields carry plain strings; the device-type field reads like "Maker - Model".
            var fields = new Dictionary<string, object>()
            {
                { "project", new Dictionary<string, object> { {"key", project} } },
                { "summary", summary },
                { "description", description },
                { "issuetype", new Dictionary<string, object> { {"id", "1"} } },
                { "customfield_10535", email },
                { "customfield_10537", new Dictionary<string, object> { {"id", reproducibility } } },
                { "customfield_10630", String.Format("{0} - {1}", DeviceInfo.ManufacturerName, DeviceInfo.ModelName) },      // device type
                { "customfield_10532", DeviceInfo.Language },      // language
                { "customfield_10530", DeviceInfo.AppVersion },    // app version
            };

            var formParams = new Dictionary<string, object>()
            {
                { "fields", fields }
            };

            // The fields are posted as a JSON body wrapped under "fields", and the issue key is
            // read from the response's "key" member.
            var json = await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(uri, null, HttpMethod.Post, formParams, kHeaders, "application/json");
            var ticketNumber = (string) json["key"];

            return ticketNumber;
        }

        public static async Task UploadAttachments(string ticketNumber, List<StorageFile> attachmentFiles = null, Dictionary<string, Stream> namedStreams = null)
        {
            // POST /rest/api/2/issue/{issueIdOrKey}/attachments
            var uri = Jira.GetUri(string.Format("issue/{0}/attachments", ticketNumber));

            // Missing collections are created so log files and the screenshot can be appended;
            // collections passed by the caller are modified in place.
            if (attachmentFiles == null)
                attachmentFiles = new List<StorageFile>();

            var storageFiles = await Logger.GetAllLogFiles();
            // At most three log files are attached, taken in the order GetAllLogFiles returns
            // them.
            for (int i = 0; i < storageFiles.Count && i < 3; i++)
            {
                attachmentFiles.Add(storageFiles[i]);
            }

            if (namedStreams == null)
                namedStreams = new Dictionary<string, Stream>();

            if (App.LastPageScreenshot != null)
            {
                // Add throws if the caller already supplied a stream named screenshot.png.
                namedStreams.Add("screenshot.png", App.LastPageScreenshot.AsStreamForRead());
            }

            await HttpUtils.PostMultiPartAttachments(uri, attachmentFiles, namedStreams, Jira.kHeaders);
        }
    }
}
