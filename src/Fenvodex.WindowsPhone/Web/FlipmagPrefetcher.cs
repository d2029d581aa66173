using System;
using System.Threading.Tasks;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Utils;

namespace Fenvodex.Web
{
    /// <summary>
    /// Keeps a local copy of the html of the flipmag reader (EAP): one for magazine articles, one for RSS items.
    /// The app refreshes both at start; FlipmagPage reads the local copy and downloads it when there is none.
    /// </summary>
    static class FlipmagPrefetcher
    {
        private const string kCacheDirectory = "FlipmagCache";
        private const string kFlipmagFileName = "flipmag.html";
        private const string kRssFileName = "flipmag_rss.html";

        // App config keys of the reader urls; the reader is served from the China CDN by default.
        private const string kFlipmagUrlKey = "FlipmagEAPURLString";
        private const string kRssUrlKey = "FlipmagRssEAPURLString";

        private static readonly AsyncLock _flipmagLock = new AsyncLock();
        private static readonly AsyncLock _rssLock = new AsyncLock();

        /// <summary>
        /// Returns the html of the flipmag reader, or null if it could neither be read nor downloaded.
        /// </summary>
        /// <param name="forceDownload">Download the html even if a local copy exists (a newer one replaces it).</param>
        /// <param name="isRss">The reader for RSS items rather than the one for magazine articles.</param>
        /// <exception cref="UriFormatException">The reader url in the app config is not a valid url.</exception>
        public static async Task<string> TryToGetFlipmagHtml(bool forceDownload, bool isRss)
        {
            string fileName = isRss ? kRssFileName : kFlipmagFileName;
            string remoteUrl = AppConfig.Instance.Get(isRss ? kRssUrlKey : kFlipmagUrlKey,
                string.Format("{0}/flipmag/{1}", CdnEnvironment.China.HttpHost, fileName));
            var remoteUri = new Uri(remoteUrl);
            var localUri = FileUtils.BuildLocalFileUri(true, null, kCacheDirectory, fileName);

            using (await (isRss ? _rssLock : _flipmagLock).LockAsync())
            {
                string html = forceDownload ? null : await FileUtils.ReadTextFile(localUri);
                if (string.IsNullOrEmpty(html))
                {
                    if (await HttpUtils.DownloadRemoteFileToLocalFileUri(remoteUri, localUri))
                    {
                        html = await FileUtils.ReadTextFile(localUri);
                    }
                    else
                    {
                        Logger.Warn("[FlipmagWebView] Failed downloading flipmag html {0}", remoteUri);
                    }
                }
                return html;
            }
        }
    }
}
