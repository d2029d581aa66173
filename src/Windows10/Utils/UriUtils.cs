using System;

namespace Fenvodex.Utils
{
    class UriUtils
    {
        public static string PrettyDomain(Uri uri)
        {
            if (uri != null)
            {
                return uri.Host.Replace("www.", string.Empty);
            }

            return string.Empty;
        }

        public static string PrettyDomain(string url)
        {
            var uri = ConvertUtils.UriFromString(url);
            return PrettyDomain(uri);
        }
    }
}
