using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Utils;

namespace Fenvodex.Data
{
    /// <summary>
    /// Reports items and sections as inappropriate to Flap, and remembers the items the user reported
    /// (across app runs) so that they are no longer shown.
    /// </summary>
    public class InappropriateContentReporter
    {
        #region Singleton

        private static readonly InappropriateContentReporter _instance = new InappropriateContentReporter();
        public static InappropriateContentReporter Instance { get { return _instance; } }

        #endregion

        private const string kReportedContentFileName = "reportedContent.json";
        private const string kFlagType = "inappropriate";

        /// <summary>
        /// Raised when an item or a section was reported (by the user here, or by the web app).
        /// </summary>
        public event EventHandler<InappropriateContentReportedEventArgs> ContentReported;

        private ReportedContent _reported = new ReportedContent();

        private InappropriateContentReporter()
        {
            // Reports made before the saved ones are read are merged into them.
            Load();
        }

        /// <summary>
        /// Reports an item to Flap and hides it from now on.
        /// </summary>
        public async Task ReportItem(Item item)
        {
            var qsParams = new Dictionary<string, object>
            {
                { "oid", item.id },
                { "section", item.sectionID },
                { "url", item.sourceURL },
                { "type", kFlagType }
            };
            var response = await Flap.FlagItem(qsParams);
            bool success = Response.IsSuccess(response);
            if (!success)
            {
                Logger.Warn("Failed reporting item {0} as inappropriate", item.id);
            }

            Remember(_reported.Items, item.id);
            OnContentReported(new InappropriateContentReportedEventArgs { IsServerRequestSuccessful = success, Item = item });
        }

        /// <summary>
        /// Reports a section to Flap.
        /// </summary>
        public async Task ReportSection(Section section)
        {
            var qsParams = new Dictionary<string, object>
            {
                { "section", section.remoteid },
                { "type", kFlagType }
            };
            var response = await Flap.FlagItem(qsParams);
            bool success = Response.IsSuccess(response);
            if (!success)
            {
                Logger.Warn("Failed reporting section {0} as inappropriate", section.remoteid);
            }

            OnContentReported(new InappropriateContentReportedEventArgs { IsServerRequestSuccessful = success, Section = section });
        }

        public bool IsItemReported(Item item)
        {
            return item != null && item.id != null && _reported.Items.Contains(item.id);
        }

        /// <summary>
        /// Records an item that was reported elsewhere (by the web app), without a request of our own.
        /// </summary>
        public void MarkItemAsReported(Item item)
        {
            Remember(_reported.Items, item.id);
            OnContentReported(new InappropriateContentReportedEventArgs { IsServerRequestSuccessful = true, Item = item });
        }

        private void OnContentReported(InappropriateContentReportedEventArgs e)
        {
            if (ContentReported != null)
            {
                ContentReported(this, e);
            }
        }

        private async void Remember(HashSet<string> ids, string id)
        {
            if (id != null && ids.Add(id))
            {
                await FileUtils.WriteModelFile(kReportedContentFileName, _reported);
            }
        }

        private async Task Load()
        {
            var saved = await FileUtils.ReadModelFile<ReportedContent>(kReportedContentFileName);
            if (saved != null)
            {
                saved.Items.UnionWith(_reported.Items);
                _reported = saved;
            }
        }

        /// <summary>
        /// The ids of the reported items, as saved to disk.
        /// </summary>
        private class ReportedContent
        {
            public HashSet<string> Items { get; set; }

            public ReportedContent()
            {
                Items = new HashSet<string>();
            }
        }
    }
}
