// Stand-in for the Umeng analytics SDK for Windows Phone (namespace UmengAnalytics), which no package registry serves.
// Only the members the app's wrapper Fenvodex.Services.Umeng calls; it records nothing and sends nothing.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UmengAnalytics
{
    public sealed class UmengAnalyticsManager
    {
        private static readonly UmengAnalyticsManager _instance = new UmengAnalyticsManager();

        private UmengAnalyticsManager()
        {
        }

        public static UmengAnalyticsManager Instance
        {
            get { return _instance; }
        }

        public Task StartTrackAsync(string appKey, string channel)
        {
            return Task.CompletedTask;
        }

        public Task EndTrackAsync()
        {
            return Task.CompletedTask;
        }

        public void LogEvent(string eventId)
        {
        }

        public void LogEvent(string eventId, IDictionary<string, string> attributes)
        {
        }

        public void LogEventDuration(string eventId, IDictionary<string, string> attributes, long durationMilliseconds)
        {
        }

        public void TrackPageStart(string pageName)
        {
        }

        public void TrackPageEnd(string pageName)
        {
        }
    }
}
