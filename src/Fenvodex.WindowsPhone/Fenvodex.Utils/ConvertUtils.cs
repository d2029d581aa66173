/*
 * Static helpers that turn strings and package data into colours, dates, versions, URIs and SHA-1
 * hex digests. The parsing helpers catch any exception, log it, and return a fallback (a default
 * colour, null date, or null Uri) instead of throwing.
 */
using System;
using Windows.UI;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.Storage.Streams;
using Windows.ApplicationModel;

namespace Fenvodex.Utils
{
    class ConvertUtils
    {
        /// <summary>
        /// Example: "#FF8800" has its hash trimmed, leaving FF, 88 and 00, which give an opaque
        /// colour with red 255, green 136 and blue 0. Only the first six hex digits are read, so
        /// any extra digits are ignored. A string shorter than six digits makes Substring throw;
        /// that exception is logged and the default is used.
        /// </summary>
        public static Windows.UI.Color ColorFromRGBString(string hexCode, Color? defaultOnFailure = null)
        {

            if (!String.IsNullOrEmpty(hexCode))
            {
                try
                {
                    // Remove the hash if it's there.
                    hexCode = hexCode.TrimStart(new char[] { '#' });
                    // Extract the individual hex codes for red, green, and blue.
                    byte red = (byte)int.Parse(hexCode.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    byte green = (byte)int.Parse(hexCode.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    byte blue = (byte)int.Parse(hexCode.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    // Return the stuff.
                    return Windows.UI.Color.FromArgb(0xFF, red, green, blue);
                }
                catch (Exception exception)
                {
                    Logger.Warn("Exception caught converting color RGB string {0}: {1}", hexCode, exception);
                }
            }

            // If conversion fails for any reason, return the default if provided otherwise white.
            return defaultOnFailure != null ? defaultOnFailure.Value : Colors.White;
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current culture; when parsing throws, the warning is
        /// logged and null is returned.
        /// </summary>
        public static DateTime? DateTimeFromString(string dateString)
        {
            DateTime? dateTime = null;
            try
            {
                dateTime = Convert.ToDateTime(dateString);
            }
            catch (Exception exception)
            {
                Logger.Warn("Exception caught parsing date string {0}: {1}", dateString, exception);
            }

            return dateTime;
        }

        public static Version PackageVersionToVersion(PackageVersion packageVersion)
        {
            return Version.Parse(String.Format("{0}.{1}.{2}.{3}", packageVersion.Major, packageVersion.Minor,
                packageVersion.Build, packageVersion.Revision));
        }

        /// <summary>
        /// new Uri(string) accepts only absolute URIs, so a relative path throws, is logged at
        /// debug level, and returns null, as empty or null input does.
        /// </summary>
        public static Uri UriFromString(string url)
        {
            Uri uri = null;
            if (!String.IsNullOrEmpty(url))
            {
                try
                {
                    uri = new Uri(url);
                }
                catch (Exception e)
                {
                    Logger.Debug("Exception parsing Uri from {0}. Exception: {1}", url, e);
                }
            }
            return uri;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the string and returns the digest hex-encoded: 20 bytes, 40
        /// characters.
        /// </summary>
        public static string CalculateSHA1(string str)
        {
            IBuffer buff = CryptographicBuffer.ConvertStringToBinary(str, BinaryStringEncoding.Utf8);
            var alg = HashAlgorithmProvider.OpenAlgorithm("SHA1");
            IBuffer hashed = alg.HashData(buff);

            return CryptographicBuffer.EncodeToHexString(hashed);
        }
    }
}
