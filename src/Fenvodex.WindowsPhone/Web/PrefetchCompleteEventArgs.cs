/*
 * Carries a prefetch outcome to Complete handlers: whether content is cached or remote, the local
 * file URI to load, and caller-supplied extra information.
 */
using System;
using System.Collections.Generic;

namespace Fenvodex.Web
{
	public class PrefetchCompleteEventArgs : EventArgs
	{
		public PrefetchCompleteEventArgs(WebViewPrefetcherSource source, Uri localUri, Dictionary<string, object> extraInfo)
		{
			Source = source;
			LocalUri = localUri;
			ExtraInfo = extraInfo;
		}

		public WebViewPrefetcherSource Source { get; private set; }
		public Uri LocalUri { get; private set; }
		public Dictionary<string, object> ExtraInfo { get; private set; }
	}
}
