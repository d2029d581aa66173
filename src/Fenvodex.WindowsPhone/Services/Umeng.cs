using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using UmengAnalytics;
using Windows.ApplicationModel.Resources;

namespace Fenvodex.Services
{
    /// <summary>
    /// The app's calls to the Umeng analytics SDK: app sessions, page views, usage events and the timings
    /// of feed, section and flipmag loads.
    /// </summary>
    static class Umeng
    {
        private const string kChannel = "Windows Phone Store";

        private const string kEventGetSection = "get_section";
        private const string kEventGetSectionFailed = "get_section_failed";
        private const string kEventUpdateFeed = "update_feed";
        private const string kEventFlipmag = "flipmag";
        private const string kEventFlipmagAml = "flipmag_aml";
        private const string kEventFlipmagEap = "flipmag_eap";

        private static readonly string kUmengAppKey = new ResourceLoader().GetString("UmengAppKey");

        private static UmengAnalyticsManager Analytics
        {
            get { return UmengAnalyticsManager.Instance; }
        }

        /// <summary>
        /// Starts an analytics session (app launched, activated or resumed).
        /// </summary>
        public static async Task StartTrackAsync()
        {
            await Analytics.StartTrackAsync(kUmengAppKey, kChannel);
        }

        /// <summary>
        /// Ends the analytics session (app suspended).
        /// </summary>
        public static async Task EndTrackAsync()
        {
            await Analytics.EndTrackAsync();
        }

        public static void TrackPageStart(string pageName)
        {
            Analytics.TrackPageStart(pageName);
        }

        public static void TrackPageEnd(string pageName)
        {
            Analytics.TrackPageEnd(pageName);
        }

        /// <summary>
        /// Tracks a usage event; its data become the event's attributes.
        /// </summary>
        public static void TrackEvent(string eventId, Dictionary<string, object> data)
        {
            if (data == null || data.Count == 0)
            {
                Analytics.LogEvent(eventId);
            }
            else
            {
                Analytics.LogEvent(eventId, ToAttributes(data));
            }
        }

        public static void TrackGetSection(long elapsedMilliseconds)
        {
            Analytics.LogEventDuration(kEventGetSection, null, elapsedMilliseconds);
        }

        public static void TrackGetSectionFailed(string sectionId, string code)
        {
            Analytics.LogEvent(kEventGetSectionFailed, new Dictionary<string, string>
            {
                { "section_id", sectionId },
                { "code", code }
            });
        }

        public static void TrackUpdateFeed(long elapsedMilliseconds)
        {
            Analytics.LogEventDuration(kEventUpdateFeed, null, elapsedMilliseconds);
        }

        /// <summary>
        /// Tracks the load times of a flipmag page: the article markup (AML) download, the reader (EAP) load
        /// and the whole page, with the CDN host the page used.
        /// </summary>
        public static void TrackFlipmag(long amlMilliseconds, long eapMilliseconds, long flipmagMilliseconds, string cdnHost)
        {
            var attributes = new Dictionary<string, string>
            {
                { "cdn", cdnHost ?? string.Empty }
            };
            Analytics.LogEventDuration(kEventFlipmagAml, attributes, amlMilliseconds);
            Analytics.LogEventDuration(kEventFlipmagEap, attributes, eapMilliseconds);
            Analytics.LogEventDuration(kEventFlipmag, attributes, flipmagMilliseconds);
        }

        /// <summary>
        /// Umeng attributes are strings: simple values are written as they are, others as JSON; nulls are left out.
        /// </summary>
        private static Dictionary<string, string> ToAttributes(Dictionary<string, object> data)
        {
            var attributes = new Dictionary<string, string>();
            foreach (var pair in data)
            {
                if (pair.Value == null)
                {
                    continue;
                }
                if (pair.Value is string)
                {
                    attributes[pair.Key] = (string)pair.Value;
                }
                else if (pair.Value is IConvertible)
                {
                    attributes[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                }
                else
                {
                    attributes[pair.Key] = JsonConvert.SerializeObject(pair.Value);
                }
            }
            return attributes;
        }
    }
}
