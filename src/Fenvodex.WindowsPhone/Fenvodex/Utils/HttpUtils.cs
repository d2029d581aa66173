/*
 * Static helpers for HTTP work: building and editing query strings, clearing cookies, downloading
 * remote resources into buffers, streams, strings, JSON objects or storage files, uploading
 * request bodies and multipart attachments, and pinging a URL. Every download goes through
 * DownloadRemoteFileClient, which builds a fresh client per call and adds Basic credentials for
 * the configured web server host. It also adds the User-Agent stored by SetDefaultUserAgent, which
 * is static state shared by all callers and only applies to clients built after it is set. The
 * JSON download is layered on DownloadRemoteFileToString, and the local-file download is layered
 * on DownloadRemoteFileToStorageFile. The two POST helpers use HttpWebRequest instead and buffer
 * the whole body in memory first. Most helpers log failures and return null, false or default
 * instead of throwing; the buffer and input-stream downloads let exceptions reach the caller.
 */
using Fenvodex.Strings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Security.Authentication.Web;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Windows.Web.Http.Headers;

namespace Fenvodex.Utils
{
	class HttpUtils
	{
		/// <summary>
		/// Upper bound, in milliseconds, on how long Ping blocks waiting for its GET: 15 * 1000 =
		/// 15 seconds.
		/// </summary>
		private const int kMillisecondsTimeoutForPing = 15 * 1000;

		/// <summary>
		/// Read by DownloadRemoteFileClient for each new client; null or empty means no User-Agent
		/// header is added. Ping's client does not use it.
		/// </summary>
		private static string defaultUserAgent;

		public static void SetDefaultUserAgent(string ua)
		{
			HttpUtils.defaultUserAgent = ua;
		}

		public static Uri AddOrReplaceQueryStringParam(Uri uri, string key, object value)
		{
			UriBuilder uriB = new UriBuilder(uri);
			// ParseQueryString logs and swallows decoder errors, so a query it cannot decode
			// contributes no parameters and only the new key survives.
			var qs = ParseQueryString(uri.Query);
			qs[key] = value;
			uriB.Query = BuildQueryString(qs);
			var newUri = uriB.Uri;

			// With no host, the text before the path and query is compared; if rebuilding changed
			// it, the new path and query are resolved against the original uri instead.
			if (string.IsNullOrEmpty(newUri.Host))
			{
				var oldApp = uri.AbsoluteUri.Replace(uri.PathAndQuery, string.Empty);
				var newApp = newUri.AbsoluteUri.Replace(newUri.PathAndQuery, string.Empty);
				if (!string.Equals(oldApp, newApp))
				{
					newUri = new Uri(uri, newUri.PathAndQuery);
				}
			}

			return newUri;
		}

		public static string BuildQueryString(
				Dictionary<string, object> qsParams,
				Dictionary<string, List<string>> additionalParams = null)
		{
			// A null value passes null to UrlEncode, which yields null, and string.Format prints
			// that as empty, so {"q": null} becomes "q=".
			var val = qsParams.Select(
					entry => string.Format("{0}={1}",
						WebUtility.UrlEncode(entry.Key),
						WebUtility.UrlEncode(entry.Value == null ? null : entry.Value.ToString())));
			var vals = val.ToList();

			// additionalParams lets one key repeat: {"id": ["1","2"]} appends "id=1&id=2" after
			// the qsParams pairs.
			if (additionalParams != null)
			{
				foreach (var pair in additionalParams)
				{
					var values = pair.Value;

					for (var i = 0; i < values.Count; i++)
					{
						vals.Add(String.Format("{0}={1}", WebUtility.UrlEncode(pair.Key), WebUtility.UrlEncode(values[i])));
					}
				}
			}

			// With no pairs at all the result is an empty string.
			return String.Join("&", vals);
		}

		/// <summary>
		/// Any query already in url is replaced by the one built here, so a null or empty qsParams
		/// strips the query. new Uri(url) throws on a relative or invalid url.
		/// </summary>
		public static Uri BuildUri(string url, Dictionary<string, object> qsParams = null)
		{
			var uriB = new UriBuilder(new Uri(url));
			if (qsParams == null)
			{
				qsParams = new Dictionary<string, object>();
			}
			uriB.Query = HttpUtils.BuildQueryString(qsParams);
			return uriB.Uri;
		}

		public static void ClearSharedWebviewCookiesForDomain(Uri uri)
		{
			// Only schemes starting with "http" are handled; a null uri or any other scheme does
			// nothing.
			if (uri != null && uri.Scheme.StartsWith("http"))
			{
				// A new filter still reaches the app-wide cookie store, so cookies deleted here
				// are gone for other clients and web views in the app.
				var filter = new HttpBaseProtocolFilter();
				var host = new UriBuilder(uri.Scheme, uri.Host, uri.Port).Uri;

				var exisitingCookies = filter.CookieManager.GetCookies(uri);
				// Cookies are deleted one at a time so a failure on one is logged and the rest are
				// still removed.
				foreach (var c in exisitingCookies)
				{
					try
					{
						filter.CookieManager.DeleteCookie(c);
					}
					catch (Exception ex)
					{
						Logger.Warn("Exception caught clearing cookies for {0}: {1}", host, ex);
					}
				}
			}
		}

		/// <summary>
		/// Settings are read on every call, so changed credentials take effect on the next request
		/// without restarting.
		/// </summary>
		private static HttpClient DownloadRemoteFileClient(Uri remoteUri)
		{
			HttpClient client = new HttpClient();
			var webServerHost = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost);
			var webServerUser = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser);
			var webServerPassword = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword);

			// If the requested URI matches the development host we specified in Settings, then we include the username and password
			if (!string.IsNullOrEmpty(webServerHost) && remoteUri.AbsoluteUri.StartsWith(webServerHost) && !string.IsNullOrEmpty(webServerUser) && !string.IsNullOrEmpty(webServerPassword))
			{
				// Basic credentials are the base64 of "user:password" in UTF-8; for user "u" and
				// password "p", "u:p" becomes "dTpw".
				var pair = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", webServerUser, webServerPassword)));
				client.DefaultRequestHeaders.Authorization = new Windows.Web.Http.Headers.HttpCredentialsHeaderValue("Basic", pair);
			}

			if (!string.IsNullOrEmpty(defaultUserAgent))
				client.DefaultRequestHeaders.UserAgent.ParseAdd(defaultUserAgent);

			return client;
		}

		/// <summary>
		/// Finds where a URL ends up after the client follows redirects. Returns null on a
		/// non-success status or any exception, which is logged.
		/// </summary>
		public async static Task<Uri> GetRemoteUriAfterRedirects(Uri remoteUri)
		{
			try
			{
				var client = DownloadRemoteFileClient(remoteUri);

				// if you wanted to only determine the results of a HEAD request, just create a new HttpRequestMethod with that headaer instead of HttpMethod.Get
				HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, remoteUri);
				// ResponseHeadersRead completes once headers arrive, so the body is not downloaded
				// just to learn the final URI.
				HttpResponseMessage response = await client.SendRequestAsync(request, HttpCompletionOption.ResponseHeadersRead);
				if (!response.IsSuccessStatusCode)
				{
					var message = String.Format("Received unsuccessful HTTP status code {0} ({1}) for {2}", response.StatusCode, response.ReasonPhrase, remoteUri);
					Logger.Debug(message);
					throw new Exception(message);
				}
				// The response carries the last request sent, so its RequestUri reflects any
				// redirects the client followed.
				return response.RequestMessage.RequestUri;
			}
			catch (Exception ex)
			{
				Logger.Warn("DownloadRemoteFileToRedirectUrl failed for {0} with {1}", remoteUri, ex);
			}
			return null;
		}

		public async static Task<IBuffer> DownloadRemoteFileToBuffer(Uri remoteUri)
		{
			// There is no try/catch here: client exceptions reach the caller, and the stopwatch is
			// then never stopped.
			var sw = Stopwatcher.New(string.Format("Download remote file {0} to buffer", remoteUri.AbsoluteUri));
			var client = DownloadRemoteFileClient(remoteUri);
			var buffer = await client.GetBufferAsync(remoteUri);
			sw.Stop("Done fetching: " + remoteUri.AbsoluteUri);
			return buffer;
		}

		public async static Task<IInputStream> DownloadRemoteFileToInputStream(Uri remoteUri)
		{
			var sw = Stopwatcher.New(string.Format("Download remote file {0} to input stream", remoteUri.AbsoluteUri));
			var client = DownloadRemoteFileClient(remoteUri);
			var stream = await client.GetInputStreamAsync(remoteUri);
			sw.Stop("Done fetching: " + remoteUri.AbsoluteUri);
			return stream;
		}

		/// <summary>
		/// Downloads a remote file (JSON) and deserializes to JSON encoded object.
		/// </summary>
		public async static Task<T> DownloadRemoteFileToJSONObject<T>(Uri remoteUri,
				CancellationToken? cancellationToken = null,
				HttpMethod httpMethod = null,
				Dictionary<string, object> postBody = null,
				Dictionary<string, string> extraHeaders = null,
				string contentType = null)
		{
			// Transport and status errors are already turned into null by
			// DownloadRemoteFileToString, so only a null string or a parse failure leads to
			// default(T).
			var str = await DownloadRemoteFileToString(remoteUri, cancellationToken, httpMethod, postBody, extraHeaders, contentType);

			if (str != null)
			{
				try
				{
					return JsonConvert.DeserializeObject<T>(str);
				}
				catch (Exception ex)
				{
					Logger.Debug("Unexpected Exception parsing {0} to type {1}: {2}", remoteUri, typeof(T), ex);
				}
			}
			// For value types this is indistinguishable from a real result, e.g. 0 for int.
			return default(T);
		}

		/// <summary>
		/// Treats a non-empty local copy as cached: its creation time becomes If-Modified-Since,
		/// then the file is opened or created and filled by DownloadRemoteFileToStorageFile.
		/// </summary>
		public async static Task<bool> DownloadRemoteFileToLocalFileUri(Uri remoteUri, Uri localFileUri)
		{
			StorageFile localFile = await FileUtils.GetLocalStorageFile(localFileUri);
			DateTimeOffset? createdAt = null;
			if (localFile != null)
			{
				BasicProperties localProps = await localFile.GetBasicPropertiesAsync();
				// An empty local file is not treated as a valid copy, so no conditional header is
				// sent and the full body is fetched.
				if (localProps.Size > 0)
				{
					Logger.Debug("Setting If-Modified-Since to {0} for {1}", localFile.DateCreated, remoteUri);
					createdAt = localFile.DateCreated;
				}
			}
			// OpenIfExists keeps an existing file, so a 304 answer leaves its current contents
			// untouched.
			StorageFile remoteFile = await FileUtils.CreateLocalStorageFile(localFileUri, CreationCollisionOption.OpenIfExists, CreationCollisionOption.OpenIfExists);
			if (remoteFile != null)
			{
				return await DownloadRemoteFileToStorageFile(remoteUri, remoteFile, createdAt);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns true after writing the body or on a 304 answer to a conditional request, and
		/// false on any other failure, with the exception logged.
		/// </summary>
		public async static Task<bool> DownloadRemoteFileToStorageFile(Uri remoteUri, StorageFile file,
				DateTimeOffset? ifModifiedDate = null)
		{
			var sw = Stopwatcher.New(string.Format("Downloading remote file {0} to {1}", remoteUri.AbsoluteUri, file.Path));

			// We need to create our own client so we can set a custom .UserAgent - the built-in DownloadFileAsync doesn't set one, and IIS rejects it
			var client = DownloadRemoteFileClient(remoteUri);

			try
			{
				// Create the initial request and inspect it so we can see we aren't getting bad responses:
				var request = new HttpRequestMessage(HttpMethod.Get, remoteUri);
				if (ifModifiedDate != null)
				{
					Logger.Debug("Setting If-Modified-Since to {0} for {1}", ifModifiedDate, remoteUri);
					request.Headers.IfModifiedSince = ifModifiedDate;
				}

				// ResponseContentRead buffers the whole body before this returns, so large files
				// are held in memory once.
				var response = await client.SendRequestAsync(request, HttpCompletionOption.ResponseContentRead);
				sw.Print("Sent request: " + remoteUri.AbsoluteUri, true);
				if (!response.IsSuccessStatusCode)
				{
					var message = String.Format("Received unsuccessful HTTP status code {0} ({1}) for {2}", response.StatusCode, response.ReasonPhrase, remoteUri);
					Logger.Debug(message);
					// 304 is not a success status, so the conditional-request case arrives in this
					// branch.
					if ((int)response.StatusCode == 304)
					{
						// We did a conditional request, and we already have the current version on disk. Return success.
						return true;
					}
					else
					{
						throw new Exception(message);
					}
				}

				var response_content = response.Content;
				sw.Print("Got content: " + remoteUri.AbsoluteUri, true);

				var input = await response_content.ReadAsInputStreamAsync();
				sw.Print("Read as input stream: " + remoteUri.AbsoluteUri, true);
				var inputStream = input.AsStreamForRead();
				sw.Print("Obtain stream for reading: " + remoteUri.AbsoluteUri, true);
				using (var output = await file.OpenStreamForWriteAsync())
				{
					// Writing starts at position 0 without shortening the stream, so without this
					// a shorter download would leave stale trailing bytes from the old file.
					if (output.CanSeek && output.Length > 0)
					{
						// Existing file, truncate before writing:
						output.SetLength(0);
					}

					// Copies in 1024-byte chunks until Read returns 0 at end of stream; the final
					// zero-length Write is harmless.
					int end = 0;

					do
					{
						var bytes = new byte[1024];
						end = inputStream.Read(bytes, 0, 1024);
						output.Write(bytes, 0, end);
					}
					while (inputStream.CanRead && end > 0);
				}

				sw.Print("Wrote to disk: " + remoteUri.AbsoluteUri, true);
			}
			catch (Exception ex)
			{
				Logger.Debug("Unexpected Exception fetching {0}: {1}", remoteUri, ex);
				return false;
			}

			// Only the success path stops the stopwatch; the 304 and failure returns skip it.
			sw.Stop("Done fetching: " + remoteUri.AbsoluteUri);
			return true;
		}

		/// <summary>
		/// Sends a request, GET unless httpMethod is given, and returns the body as a string, or
		/// null after logging any exception or non-success status.
		/// </summary>
		public async static Task<string> DownloadRemoteFileToString(Uri remoteUri,
				CancellationToken? cancellationToken = null,
				HttpMethod httpMethod = null,
				Dictionary<string, object> postBody = null,
				Dictionary<string, string> extraHeaders = null,
				string contentType = null)
		{
			string responseString = null;

			var name = "Download remote file {0} to string";
			var sw = Stopwatcher.New(string.Format(name, remoteUri.AbsoluteUri));
			var client = DownloadRemoteFileClient(remoteUri);

			HttpResponseMessage response = null;

			try
			{
				// Create the initial request and inspect it so we can see we aren't getting bad responses:
				var method = httpMethod == null ? HttpMethod.Get : httpMethod;
				var request = new HttpRequestMessage(method, remoteUri);
				if (extraHeaders != null)
				{
					foreach (var kvPair in extraHeaders)
					{
						try
						{
							// A header name or value the request header collection rejects throws;
							// it is logged and skipped so the request still goes out.
							request.Headers[kvPair.Key] = kvPair.Value;
						}
						catch (Exception)
						{
							Logger.Warn("Failed to set header {0}: {1}. Swallowing.", kvPair.Key, kvPair.Value);
						}
					}
				}

				if (postBody != null)
				{
					// Content-Type: application/json for a JSON encoded post body
					if (contentType != null && contentType.StartsWith("application/json"))
					{
						// Serialization runs on a thread-pool thread via Task.Run, off the calling
						// context.
						var serializedJson = await Task.Run(() => JsonConvert.SerializeObject(postBody));
						request.Content = new HttpStringContent(serializedJson, Windows.Storage.Streams.UnicodeEncoding.Utf8, contentType);
						// Overwrites the header the content constructor set, so Content-Type
						// carries contentType exactly as passed.
						request.Content.Headers.ContentType = new HttpMediaTypeHeaderValue(contentType);
					}
					else
					{
						// Form branch: List<string> values become repeated keys, null becomes an
						// empty string, others use ToString. {"tag": ["a","b"], "n": 3} encodes as
						// tag=a&tag=b&n=3. contentType is ignored here.
						var kvPairs = new List<KeyValuePair<string, string>>();
						foreach (var entry in postBody)
						{
							if (entry.Value is List<string>)
							{
								var listValue = entry.Value as List<string>;
								foreach (var value in listValue)
								{
									kvPairs.Add(new KeyValuePair<string, string>(entry.Key, value));
								}
							}
							else
							{
								kvPairs.Add(new KeyValuePair<string, string>(entry.Key, entry.Value == null ? string.Empty : entry.Value.ToString()));
							}
						}
						request.Content = new HttpFormUrlEncodedContent(kvPairs);
					}
				}
				else
				{
					// Even a bodyless GET gets empty form content so that a Content-Type header,
					// the given one or form-urlencoded by default, is always sent.
					request.Content = new HttpFormUrlEncodedContent(new Dictionary<string, string>());
					request.Content.Headers.ContentType = new HttpMediaTypeHeaderValue(contentType != null ? contentType : "application/x-www-form-urlencoded; charset=utf-8");
				}

				response = await client.SendRequestAsync(request, HttpCompletionOption.ResponseContentRead);

				if (!response.IsSuccessStatusCode)
				{
					var message = String.Format("Received unsuccessful HTTP status code {0} ({1}) for {2}", response.StatusCode, response.ReasonPhrase, remoteUri);
					Logger.Debug(message);
					throw new Exception(message);
				}

				var responseContent = response.Content;

				responseString = await responseContent.ReadAsStringAsync();
			}
			catch (Exception ex)
			{
				Logger.Warn("DownloadRemoteFileToString failed for {0} with {1}", remoteUri, ex);
			}

			// response can be set even when the status check threw, so the fl-job-id header is
			// logged for failed requests too.
			if (response != null && response.Headers != null && response.Headers.ContainsKey("fl-job-id"))
			{
				sw.Stop(string.Format("Done fetching: {0}, fl-job-id: {1}", remoteUri.AbsoluteUri, response.Headers["fl-job-id"]));
			}
			else
			{
				sw.Stop("Done fetching: " + remoteUri.AbsoluteUri);
			}

			return responseString;
		}

		/// <summary>
		/// Decodes a query into a dictionary; a repeated name keeps its last value. A decoder
		/// exception is logged and whatever was collected by then is returned.
		/// </summary>
		public static Dictionary<string, object> ParseQueryString(string query)
		{
			var dict = new Dictionary<string, object>();
			try
			{
				if (!string.IsNullOrEmpty(query))
				{
					// WwwFormUrlDecoder doesn't like lone ';' delimiters in query strings
					WwwFormUrlDecoder decoder = new WwwFormUrlDecoder(query);
					foreach (var param in decoder)
					{
						dict[param.Name] = param.Value;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Debug("Exception in HttpUtils.ParseQueryString for {0}: {1}", query, ex);
			}
			return dict;
		}

		/// <summary>
		/// Posts a body to a remote url where body is a FileStream, MemoryStream, etc.
		/// </summary>
		/// <param name="remoteUri"></param>
		/// <param name="bodyStream"></param>
		/// <param name="contentType"></param>
		/// <returns></returns>
		public static async Task<JToken> PostBodyToJSONResponse(Uri remoteUri, Stream bodyStream, string contentType, Dictionary<string, string> extraHeaders = null)
		{
			HttpWebResponse response = null;
			HttpWebRequest request = null;

			try
			{
				// The body is copied fully into memory before the request exists, so the stream is
				// read once and written in a single pass later.
				var requestContent = new MemoryStream();
				var writer = new StreamWriter(requestContent);
				int end = 0;
				do
				{
					var bytes = new byte[1024];
					end = bodyStream.Read(bytes, 0, 1024);
					requestContent.Write(bytes, 0, end);
				}
				while (bodyStream.CanRead && end > 0);
				writer.Flush();

				// rewind the buffer in preparation for dumping it over to the remote end:
				requestContent.Seek(0, SeekOrigin.Begin);

				// First, we must connect to the end point and write our body content, or IIS will 401.
				request = HttpWebRequest.Create(remoteUri) as HttpWebRequest;

				if (request == null)
				{
					Logger.Debug("Unable to create web request for multi-part upload: {0}", remoteUri);
					return false;
				}

				request.Method = "POST";
				request.ContentType = contentType;
				request.Accept = "application/json";

				if (extraHeaders != null)
				{
					foreach (var kvPair in extraHeaders)
					{
						request.Headers[kvPair.Key] = kvPair.Value;
					}
				}

				// The body must be written and the request stream closed before asking for the
				// response.
				using (Stream reqStream = await request.GetRequestStreamAsync())
				{
					requestContent.WriteTo(reqStream);
				}
				// GetResponseAsync throws WebException for error statuses, so this non-OK check
				// only sees codes such as 201 or 204, which still return null.
				using (response = await request.GetResponseAsync() as HttpWebResponse)
				{
					var reader = new StreamReader(response.GetResponseStream());
					var responseString = reader.ReadToEnd();

					if (response.StatusCode != System.Net.HttpStatusCode.OK)
					{
						Logger.Debug("The server returned '{0}'\n{1}", response.StatusCode, responseString);
						return null;
					}

					Logger.Debug("Done sending POST: {0}, fl-job-id: {1}", remoteUri.AbsoluteUri, response.Headers["fl-job-id"]);
					// A JSON parse error is not a WebException, so it is not caught below and
					// reaches the caller; finally still disposes the response.
					return JsonConvert.DeserializeObject<JToken>(responseString);
				}

			}
			catch (WebException e)
			{

				// When the server answered, its status and body are logged before falling through
				// to the final return of null.
				if (e.Response != null)
				{
					using (var resp = (HttpWebResponse)e.Response)
					{
						var reader = new StreamReader(resp.GetResponseStream());
						Logger.Debug("The server returned '{0}'\n{1}).", resp.StatusCode, reader.ReadToEnd());
					}
				}

				if (request != null)
				{
					request.Abort();
				}
			}
			finally
			{
				if (response != null)
				{
					response.Dispose();
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a multipart/form-data body in memory from the files and named streams, POSTs it,
		/// and returns true only for a 200 response.
		/// </summary>
		public static async Task<bool> PostMultiPartAttachments(Uri remoteUri, IEnumerable<StorageFile> files, Dictionary<string, Stream> namedStreams, Dictionary<string, string> extraHeaders)
		{
			HttpWebResponse response = null;
			HttpWebRequest request = null;
			var openedStreams = new List<Stream>();

			try
			{
				// The "N" format prints the GUID as 32 hex digits without dashes, giving ten
				// dashes followed by a value very unlikely to occur in file data.
				var multiPartBoundary = String.Format("----------{0:N}", Guid.NewGuid());

				var requestContent = new MemoryStream();
				var writer = new StreamWriter(requestContent);

				// Prepare named streams for transmission:
				if (namedStreams == null)
				{
					namedStreams = new Dictionary<string, Stream>();
				}
				if (files != null)
				{
					foreach (var f in files)
					{
						if (f != null)
						{
							var fileStream = await f.OpenStreamForReadAsync();
							// Only streams opened here are tracked, so finally disposes these and
							// leaves the caller's named streams open.
							openedStreams.Add(fileStream);
							// Files are added into the caller's own dictionary, keyed by file
							// name; a name already present makes Add throw, which propagates since
							// it is not a WebException.
							namedStreams.Add(f.Name, fileStream);
						}
					}
				}

				foreach (var kvPair in namedStreams)
				{
					writer.WriteLine("--{0}", multiPartBoundary);
					// Every part uses the form field name "file", with the dictionary key as its
					// filename.
					writer.WriteLine("Content-Disposition: form-data; name=\"file\"; filename=\"{0}\"", kvPair.Key);
					writer.WriteLine("Content-Type: application/octet-stream");
					writer.WriteLine();
					// The writer buffers text, so it is flushed before raw bytes go straight into
					// requestContent; otherwise the part headers would land after the data.
					writer.Flush();

					// Copy stream into content buffer
					int end = 0;
					do
					{
						var bytes = new byte[1024];
						end = kvPair.Value.Read(bytes, 0, 1024);
						requestContent.Write(bytes, 0, end);
					}
					while (kvPair.Value.CanRead && end > 0);

					// Ends the part's data with a line break so the next boundary starts on its
					// own line.
					writer.WriteLine();
				}

				// The closing boundary adds a trailing "--" to end the multipart body.
				writer.WriteLine("--{0}--", multiPartBoundary);
				writer.Flush();

				// rewind the buffer in preparation for dumping it over to the remote end:
				requestContent.Seek(0, SeekOrigin.Begin);

				// First, we must connect to the end point and write our body content, or IIS will 401.
				request = HttpWebRequest.Create(remoteUri) as HttpWebRequest;

				if (request == null)
				{
					Logger.Debug("Unable to create web request for multi-part upload: {0}", remoteUri);
					return false;
				}

				request.Method = "POST";
				request.ContentType = String.Format("multipart/form-data; boundary={0}", multiPartBoundary);
				request.Accept = "application/json";

				if (extraHeaders != null)
				{
					foreach (var kvPair in extraHeaders)
					{
						request.Headers[kvPair.Key] = kvPair.Value;
					}
				}

				using (Stream reqStream = await request.GetRequestStreamAsync())
				{
					requestContent.WriteTo(reqStream);
				}

				using (response = await request.GetResponseAsync() as HttpWebResponse)
				{
					var reader = new StreamReader(response.GetResponseStream());
					var responseString = reader.ReadToEnd();

					// Error statuses throw into the catch below, so this only sees other non-200
					// successes such as 201, which still report false.
					if (response.StatusCode != System.Net.HttpStatusCode.OK)
					{
						Logger.Debug("The server returned '{0}'\n{1}", response.StatusCode, responseString);
						return false;
					}

					return true;
				}
			}
			catch (WebException e)
			{

				if (e.Response != null)
				{
					using (var resp = (HttpWebResponse)e.Response)
					{
						var reader = new StreamReader(resp.GetResponseStream());
						Logger.Debug("The server returned '{0}'\n{1}).", resp.StatusCode, reader.ReadToEnd());
					}
				}

				if (request != null)
				{
					request.Abort();
				}
			}
			finally
			{
				if (response != null)
				{
					response.Dispose();
				}
				foreach (var s in openedStreams)
				{
					s.Dispose();
				}
			}

			return false;
		}

		/// <summary>
		/// Try to ping a URL; use this when we need more control over how we deal with timeouts, etc. than
		/// Resolve gives us.
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public async static Task<bool> Ping(string url)
		{
			// Yields first so the caller gets control back before the blocking Wait below.
			await Task.Yield();

			HttpClient client = null;
			HttpResponseMessage response = null;
			var sw = Stopwatcher.New(string.Format("Ping {0}", url));

			try
			{
				client = new HttpClient();
				var task = Task.Run(async () =>
				{
					response = await client.GetAsync(new Uri(url));
				});

				// Wait blocks at most 15 seconds and its result is ignored; if the GET has not
				// finished, response is still null and Ping reports false. A fault in the task is
				// rethrown by Wait and logged by the catch.
				task.Wait(kMillisecondsTimeoutForPing);
			}
			catch (Exception ex)
			{
				// Failed to ping, so there isn't a connection
				Logger.Debug("Failed to ping {0} : {1}", url, ex.Message);
			}

			sw.Stop("Done pinging: " + url);

			if (response != null)
			{
				// if the path is incorrect, we still get a 'forbidden' response but the host is available - returning false is incorrect in this case
				if (response.IsSuccessStatusCode || (int)response.StatusCode == 403)
				{
					return true;
				}
			}

			return false;
		}
	}
}
