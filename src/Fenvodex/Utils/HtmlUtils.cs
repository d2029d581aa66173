/*
 * Turns an HTML fragment into plain text by dropping every tag in a single pass, inserting a space
 * for opening p and br tags so that paragraphs do not run together.
 */
using System.Text.RegularExpressions;

namespace Fenvodex.Utils
{
    class HtmlUtils
    {
        private static readonly Regex kHtmlWhitespaceTags = new Regex("<(p|br)(\\s|>)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Returns null for null input, and the same string instance when nothing was removed.
        /// </summary>
        public static string StripHtml(string source)
        {
            if (source != null)
            {
                // Each input character yields at most one output character, so a buffer of the
                // source length always suffices.
                char[] array = new char[source.Length];
                int arrayIndex = 0;
                bool inside = false;
                int tagStart = -1;

                for (int i = 0; i < source.Length; i++)
                {
                    char let = source[i];
                    if (let == '<')
                    {
                        // A second '<' before any '>' restarts the tag at that point; text after
                        // an unclosed '<' is dropped to the end.
                        inside = true;
                        tagStart = i;
                        continue;
                    }
                    if (let == '>' && inside)
                    {
                        inside = false;
                        string prevTag = source.Substring(tagStart, i - tagStart + 1);
                        // Needs p or br right after '<', then whitespace or '>': 'a<br>b' becomes
                        // 'a b', while '</p>' and '<pre>' add nothing.
                        if (kHtmlWhitespaceTags.IsMatch(prevTag))
                        {
                            array[arrayIndex] = ' ';
                            arrayIndex++;
                        }
                        continue;
                    }
                    if (!inside)
                    {
                        array[arrayIndex] = let;
                        arrayIndex++;
                    }
                }
                if (arrayIndex == source.Length)
                {
                    return source;
                }
                return new string(array, 0, arrayIndex);
            }
            return null;
        }
    }
}
