using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Web;
using Fenvodex.Utils;

namespace Fenvodex.Web
{
	/// <summary>
	/// Serves a web app prefetched by WebViewPrefetcher to a WebView navigated with NavigateToLocalStreamUri.
	/// RootLocalUri is the prefetched page the WebView is sent to, RootRemoteUri the server the page belongs to:
	/// every other request of the page is looked up in the prefetch cache by its remote address and fetched from
	/// the server when no prefetched copy exists.
	/// </summary>
	public class PrefetchStreamUriResolver : IUriToStreamResolver
	{
		public Uri RootRemoteUri { get; set; }
		public Uri RootLocalUri { get; set; }

		/// <summary>
		/// A WebView picks the content type of an ms-local-stream resource by the extension of its path, so a path
		/// without one gets a temporary ".html" extension, which the resolver removes again.
		/// </summary>
		public static Uri AddRequiredExtension(Uri uri)
		{
			var builder = new UriBuilder(uri);
			string fileName = builder.Path.Substring(builder.Path.LastIndexOf('/') + 1);
			if (fileName.IndexOf('.') < 0)
			{
				builder.Path = builder.Path + WebViewPrefetcher.TemporaryExtensionToken + ".html";
			}
			return builder.Uri;
		}

		public IAsyncOperation<IInputStream> UriToStreamAsync(Uri uri)
		{
			return GetInputStream(uri).AsAsyncOperation();
		}

		private async Task<IInputStream> GetInputStream(Uri uri)
		{
			string path = uri.AbsolutePath;
			int temporaryExtension = path.IndexOf(WebViewPrefetcher.TemporaryExtensionToken, StringComparison.Ordinal);
			if (temporaryExtension > -1)
			{
				path = path.Substring(0, temporaryExtension);
			}

			Uri localUri;
			Uri remoteUri;
			if (RootLocalUri != null && string.Equals(path, RootLocalUri.AbsolutePath, StringComparison.Ordinal))
			{
				// the prefetched page itself
				localUri = RootLocalUri;
				remoteUri = WebViewPrefetcher.LocalToRemoteUri(RootLocalUri) ?? RootRemoteUri;
			}
			else if (path.TrimStart('/').StartsWith(WebViewPrefetcher.CacheDirectoryChildUriPrefix, StringComparison.Ordinal))
			{
				// a relative reference of the page, resolved against the page's own path in the cache
				localUri = new Uri(new Uri("ms-appdata:///"), path + uri.Query);
				remoteUri = CachePathToRemoteUri(path, uri.Query);
			}
			else
			{
				remoteUri = new Uri(RootRemoteUri, path + uri.Query);
				localUri = WebViewPrefetcher.RemoteToLocalUri(remoteUri);
			}

			StorageFile localFile = await FileUtils.GetLocalStorageFile(localUri);
			if (localFile != null)
			{
				return await localFile.OpenSequentialReadAsync();
			}

			Logger.Debug("No prefetched file for {0}, fetching {1}", uri, remoteUri);
			return await HttpUtils.DownloadRemoteFileToInputStream(remoteUri);
		}

		/// <summary>
		/// Reverses WebViewPrefetcher.RemoteToLocalUri for a path in the prefetch cache:
		/// local/WebCache/CachedDomains/[Localized/language/]scheme/host/path.
		/// </summary>
		private Uri CachePathToRemoteUri(string path, string query)
		{
			var parts = new List<string>(path.TrimStart('/').Substring(WebViewPrefetcher.CacheDirectoryChildUriPrefix.Length).Trim('/').Split('/'));
			if (parts.Count > 2 && string.Equals(parts[0], WebViewPrefetcher.CacheDirectoryLocalizedChild))
			{
				parts.RemoveRange(0, 2);
			}
			if (parts.Count < 2)
			{
				return RootRemoteUri;
			}

			string remotePath = string.Join("/", parts.GetRange(2, parts.Count - 2));
			int fakeExtension = remotePath.IndexOf(WebViewPrefetcher.FakeExtensionToken, StringComparison.Ordinal);
			if (fakeExtension > -1)
			{
				remotePath = remotePath.Substring(0, fakeExtension);
			}
			if (remotePath.EndsWith(WebViewPrefetcher.FakePathToFileName, StringComparison.Ordinal))
			{
				remotePath = remotePath.Substring(0, remotePath.Length - WebViewPrefetcher.FakePathToFileName.Length);
			}

			bool isRootHost = RootRemoteUri != null && string.Equals(RootRemoteUri.Host, parts[1], StringComparison.OrdinalIgnoreCase);
			var builder = new UriBuilder(parts[0], parts[1], isRootHost ? RootRemoteUri.Port : -1, remotePath);
			builder.Query = query.TrimStart('?');
			return builder.Uri;
		}
	}
}
