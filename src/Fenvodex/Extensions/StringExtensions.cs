/*
 * Extension that flattens multi-line text onto one line.
 */
using System;

namespace Fenvodex.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// A "\r\n" pair is replaced as a whole before bare "\n", so "a\r\nb" becomes "a b".
        /// </summary>
        public static string StripNewLines(this string str, string replaceStr = " ")
        {
            // replacing implanted \n, \r\n etc
            return str.Replace(Environment.NewLine, replaceStr).Replace("\r\n", replaceStr).Replace("\n", replaceStr);
        }
    }
}
