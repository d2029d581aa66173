namespace Fenvodex.Web
{
	/// <summary>
	/// Where the web app that WebViewPrefetcher hands over comes from.
	/// </summary>
	public enum WebViewPrefetcherSource
	{
		/// <summary>
		/// Load the web app from its remote server.
		/// </summary>
		Remote,
		/// <summary>
		/// Load the web app from the prefetched copy in the local cache.
		/// </summary>
		Cached
	}
}
