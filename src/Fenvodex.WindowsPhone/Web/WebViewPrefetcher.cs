/*
 * Maps remote web URIs to file URIs under a WebCache folder in the app's local storage, and back
 * again through a query-string hint. It can also pick an app entry point from a JSON manifest, and
 * it can delete cache files whose paths were not recorded. Results reach listeners through the
 * Complete event. Prefetch reports completion at once with Remote as the source.
 * HandlePrefetchFailure falls back to a cached entry point only when that entry point's local file
 * exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.ApplicationModel.Core;
using Windows.Data.Json;
using Windows.Foundation;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.Storage;
using Windows.Storage.Search;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Fenvodex.Common;
using Fenvodex.Device;
using Fenvodex.Services;
using Fenvodex.Utils;

namespace Fenvodex.Web
{
	class WebViewPrefetcher
	{
		/// <summary>
		/// Raised with a null sender, so handlers must rely on the event args.
		/// </summary>
		public event EventHandler<PrefetchCompleteEventArgs> Complete;
		public bool IsActive { get; private set; }

		AsyncLock prefetchLock = new AsyncLock();

		public static string CacheDirectory = "WebCache";
		public static string CacheDirectoryChild = "CachedDomains";
		public static string CacheDirectoryLocalizedChild = "Localized";
		/// <summary>
		/// Static initializers run once in textual order, so these prefixes are fixed at
		/// "local/WebCache" and "local/WebCache/CachedDomains"; reassigning CacheDirectory later
		/// does not update them.
		/// </summary>
		public static string CacheDirectoryUriPrefix = string.Format("local/{0}", CacheDirectory);
		public static string CacheDirectoryChildUriPrefix = string.Format("{0}/{1}", CacheDirectoryUriPrefix, CacheDirectoryChild);
		/// <summary>
		/// Appended before a forced extension (for example "__ENDSWITH__.html") so a cached file
		/// gets an extension the remote path lacked.
		/// </summary>
		public static string FakeExtensionToken = "__ENDSWITH__";
		public static string TemporaryExtensionToken = "__ENDSWITHTEMPORARY__";
		/// <summary>
		/// Stands in for the file name when a remote path ends in '/', since a folder path cannot
		/// be stored as a file.
		/// </summary>
		public static string FakePathToFileName = "__PATH__";
		/// <summary>
		/// Query parameter on every local URI that holds the full remote URI, which
		/// LocalToRemoteUri reads back.
		/// </summary>
		public static string RemoteUriHintParam = "__REMOTEURIHINT__";

		public WebViewPrefetcher()
		{
		}

		public static async Task ClearCache()
		{
			StorageFolder rootFolder = await ApplicationData.Current.LocalFolder.GetFolderAsync(CacheDirectory);
			// Removes the whole cache tree at once, including the localized copies.
			await rootFolder.DeleteAsync();
		}

		public static bool IsPrefetchedLocalUri(Uri uri)
		{
			bool isLocalScheme = string.Equals(uri.Scheme, "ms-appdata", StringComparison.OrdinalIgnoreCase);
			// A path such as "/local/WebCache/CachedDomains/..." passes after the leading slash is
			// trimmed; other local folders do not.
			bool isPrefetchedPath = uri.AbsolutePath.TrimStart('/').StartsWith(CacheDirectoryChildUriPrefix);
			return isLocalScheme && isPrefetchedPath;
		}

		public PrefetchStreamUriResolver UriToStreamResolver { get; private set; }

		public void Prefetch(Uri remoteManifestUri, Dictionary<string, object> appIndexParams, bool forceRefetch, Dictionary<string, object> extraInfo = null)
		{
			// The arguments do not affect what is reported: listeners always get Remote as the
			// source, with no local URI and no extra info.
			if (Complete != null)
			{
				Complete(null, new PrefetchCompleteEventArgs(WebViewPrefetcherSource.Remote, null, null));
			}

			IsActive = false;
		}

		private async Task HandlePrefetchFailure(JToken cachedManifest, Uri remoteManifestUri, Dictionary<string, object> appIndexParams, Dictionary<string, object> extraInfo)
		{
			Uri chosenRemoteAppUri = null;
			// Despite its name, chosenRemoteAppUri ends up holding the local URI, and only when
			// the cached file is actually present.
			Uri chosenRemoteManifestAppUri = ChooseManifestRemoteAppUri(cachedManifest, remoteManifestUri, appIndexParams);
			if (chosenRemoteManifestAppUri != null)
			{
				Uri chosenLocalUri = RemoteToLocalUri(chosenRemoteManifestAppUri);
				StorageFile localFile = await FileUtils.GetLocalStorageFile(chosenLocalUri);
				if (localFile != null)
				{
					chosenRemoteAppUri = chosenLocalUri;
				}
			}

			WebViewPrefetcherSource source = (chosenRemoteAppUri != null) ? WebViewPrefetcherSource.Cached : WebViewPrefetcherSource.Remote;
			if (Complete != null)
			{
				Complete(null, new PrefetchCompleteEventArgs(source, chosenRemoteAppUri, extraInfo));
			}
		}

		private Uri ChooseManifestRemoteAppUri(JToken manifest, Uri remoteBase, Dictionary<string, object> appIndexParams)
		{
			Uri bestEntryPoint = null;
			if (manifest != null)
			{
				// When several files are marked entry_point, the last one in the list wins; files
				// with neither url nor path are skipped.
				foreach (JToken fileToken in manifest["files"])
				{
					var file = fileToken as JObject;
					Uri fileUri = ChooseManifestFileRemoteUri(file, remoteBase, appIndexParams);
					if (fileUri == null)
					{
						Logger.Debug("No url or path for file in manifest: {0}", file);
						continue;
					}

					if (file["entry_point"] != null && (bool)file["entry_point"])
					{
						bestEntryPoint = fileUri;
					}
				}
			}
			return bestEntryPoint;
		}

		private Uri ChooseManifestFileRemoteUri(JObject file, Uri remoteBase, Dictionary<string, object> appIndexParams)
		{
			Uri uri = null;
			try
			{
				if (file != null && file["url"] != null)
				{
					// An absolute url is used as given; a relative one makes the Uri constructor
					// throw, which the catch turns into a null result.
					uri = new Uri((string)file["url"]);
				}
				else if (file != null && file["path"] != null)
				{
					// For "index.html?v=2" the path becomes "index.html" and the query "v=2"; text
					// after a second '?' is dropped.
					string[] components = ((string)file["path"]).Split(new char[] { '?' });
					var builder = new UriBuilder(remoteBase.Scheme, remoteBase.Host, remoteBase.Port, components[0]);
					if (components.Length > 1)
					{
						builder.Query = components[1];
					}

					uri = builder.Uri;
				}
				else
				{
					return null;
				}

				if (file["entry_point"] != null && (bool)file["entry_point"])
				{
					var entryPointUriBuilder = new UriBuilder(uri.AbsoluteUri);
					Dictionary<string, object> queryParams = HttpUtils.ParseQueryString(uri.Query);
					// The entry point gets the app index parameters merged into its existing
					// query.
					foreach (KeyValuePair<string, object> kvp in appIndexParams)
					{
						// Dictionary.Add throws on a key already in the query, and a null
						// appIndexParams also throws; the catch then returns the URI without the
						// merged parameters.
						queryParams.Add(kvp.Key, kvp.Value);
					}
					entryPointUriBuilder.Query = HttpUtils.BuildQueryString(queryParams);
					uri = entryPointUriBuilder.Uri;
				}
			}
			catch (Exception e)
			{
				Logger.Debug("Exception in ChooseManifestFileRemoteUri for file {0}: {1}", file, e);
			}

			return uri;
		}

		// Delete all stale cache items (files not included in filesToKeep).
		private async Task CleanUpStaleCache(HashSet<string> filesToKeep)
		{
			StorageFolder rootFolder = await ApplicationData.Current.LocalFolder.GetFolderAsync(CacheDirectory);

			await CleanUpStaleCacheDirectory(filesToKeep, rootFolder);
		}

		private async Task CleanUpStaleCacheDirectory(HashSet<string> filesToKeep, StorageFolder rootFolder)
		{
			if (rootFolder != null)
			{
				// Walks the tree depth first. Subfolders are kept, even when empty, and only files
				// are deleted.
				var items = await rootFolder.GetItemsAsync();

				foreach (IStorageItem item in items)
				{
					try
					{
						if (item.IsOfType(StorageItemTypes.Folder))
						{
							await CleanUpStaleCacheDirectory(filesToKeep, (item as StorageFolder));
						}
						else if (item.IsOfType(StorageItemTypes.File))
						{
							StorageFile file = (item as StorageFile);
							// Matches against full file paths, the same form RecordPrefetchedFile
							// stores.
							if (file != null && !filesToKeep.Contains(file.Path))
							{
								await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
							}
						}
					}
					catch (Exception e)
					{
						// One failed item is logged and skipped, so the rest of the folder is
						// still cleaned.
						Logger.Warn("Caught exception cleanup up prefetch cache directory {0}: {1}", rootFolder.Path, e);
					}
				}
			}
		}

		private async Task RecordPrefetchedFile(Uri localUri)
		{
			StorageFile localFile = await FileUtils.GetLocalStorageFile(localUri);
			RecordPrefetchedFile(localFile);
		}

		private void RecordPrefetchedFile(StorageFile localFile)
		{
			if (localFile != null)
			{
				prefetchedFilePaths.Add(localFile.Path);
			}
		}

		private Dictionary<string, string> appHtmlRewrites;
		private HashSet<string> prefetchedFilePaths;

		public static Uri RemoteToLocalUri(Uri remoteUri)
		{
			Uri webAppBase = WebApp.GetUri(WebApp.AppPath);

			// Convert remote app uri to html local file uri
			bool isHtmlFile = remoteUri.AbsoluteUri.IndexOf(webAppBase.Authority + webAppBase.AbsolutePath) > -1;
			// A URI under the web app base is stored as localized HTML, while other assets share
			// one unlocalized copy.
			string forcedExtension = isHtmlFile ? "html" : null;
			bool localized = isHtmlFile;
			return RemoteToLocalUri(remoteUri, forcedExtension, localized);
		}

		public static Uri RemoteToLocalUri(Uri remoteUri, string forcedLocalExtension, bool localized)
		{
			if (remoteUri == null)
			{
				return null;
			}

			string forcedHost = FileUtils.StripIllegalChars(remoteUri.Host);
			var path = new StringBuilder(remoteUri.AbsolutePath.TrimStart('/'));
			// For remote path "/app/" with forced extension "html", the path becomes
			// "app/__PATH__", then "app/__PATH____ENDSWITH__.html".
			if (remoteUri.AbsolutePath.EndsWith("/"))
			{
				path.Append(FakePathToFileName);
			}
			// No token is added when the remote path already ends in the forced extension,
			// compared case-insensitively.
			if (!string.IsNullOrEmpty(forcedLocalExtension) && !remoteUri.AbsolutePath.EndsWith('.' + forcedLocalExtension, StringComparison.OrdinalIgnoreCase))
			{
				path.AppendFormat("{0}.{1}", FakeExtensionToken, forcedLocalExtension);
			}
			List<string> extraPathComponents = new List<string>
			{
				CacheDirectory,
				CacheDirectoryChild
			};
			// A per-language folder keeps a separate HTML copy for each device language.
			if (localized)
			{
				extraPathComponents.Add(CacheDirectoryLocalizedChild);
				extraPathComponents.Add(DeviceInfo.Language);
			}
			extraPathComponents.Add(remoteUri.Scheme);
			extraPathComponents.Add(forcedHost);
			extraPathComponents.Add(path.ToString());
			var localUri = FileUtils.BuildLocalFileUri(true, remoteUri.Query, extraPathComponents.ToArray());
			// The remote query was passed in above, so this hint is the only reliable way back to
			// the exact remote URI.
			localUri = HttpUtils.AddOrReplaceQueryStringParam(localUri, RemoteUriHintParam, remoteUri.AbsoluteUri);
			return localUri;
		}

		public static Uri LocalToRemoteUri(Uri localUri)
		{
			Dictionary<string, object> queryParams = HttpUtils.ParseQueryString(localUri.Query);
			// Returns null for any local URI not produced by RemoteToLocalUri.
			if (queryParams.ContainsKey(RemoteUriHintParam))
			{
				return ConvertUtils.UriFromString(queryParams[RemoteUriHintParam] as string);
			}
			else
			{
				return null;
			}
		}
	}
}
