/*
 * Checks the HttpUtils query and URI builders and FileUtils.BuildLocalFileUri by comparing the
 * built strings with their expected encoded forms.
 */
using System;
using System.Collections.Generic;
using Fenvodex.Utils;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class UrlBuildingTests
    {
        [Fact]
        public void BuildQueryStringEncodesKeysAndValuesAndRepeatsAdditionalParams()
        {
            var qsParams = new Dictionary<string, object>
            {
                { "q", "cats & dogs" },
                { "limit", 15 },
                { "pageKey", null },
            };
            var additional = new Dictionary<string, List<string>>
            {
                { "sections", new List<string> { "auth/fenvodex/user%2F1", "topic" } },
            };

            // Parameters follow dictionary order. Null values give an empty value, numbers are
            // written as text, spaces become + and reserved characters are percent-encoded, so an
            // existing %2F is encoded again as %252F. Each additional value repeats its key.
            Assert.Equal("q=cats+%26+dogs&limit=15&pageKey=&sections=auth%2Ffenvodex%2Fuser%252F1&sections=topic",
                HttpUtils.BuildQueryString(qsParams, additional));
            // No parameters give an empty string.
            Assert.Equal(string.Empty, HttpUtils.BuildQueryString(new Dictionary<string, object>()));
        }

        [Fact]
        public void BuildUriReplacesTheQuery()
        {
            // The old query is dropped, not merged.
            Assert.Equal("https://www.example.com/help?lang=zh-Hans",
                HttpUtils.BuildUri("https://www.example.com/help?old=1", new Dictionary<string, object> { { "lang", "zh-Hans" } }).AbsoluteUri);
            // With no parameters the address comes back unchanged.
            Assert.Equal("https://www.example.com/terms", HttpUtils.BuildUri("https://www.example.com/terms").AbsoluteUri);
        }

        [Fact]
        public void AddOrReplaceQueryStringParamKeepsWebAndLocalCacheUris()
        {
            // A key absent from the URI is appended as its query.
            Uri web = HttpUtils.AddOrReplaceQueryStringParam(new Uri("http://web.example/app/"), "device_platform", "winphone");
            Assert.Equal("http://web.example/app/?device_platform=winphone", web.AbsoluteUri);

            // the web view prefetcher marks its cached copy with the remote address
            Uri local = HttpUtils.AddOrReplaceQueryStringParam(new Uri("ms-appdata:///local/WebViewCache/app.html"), "remoteUri", "http://web.example/app/");
            // The whole remote address is encoded into one value, so its colon and slashes stay
            // out of the local path.
            Assert.Equal("ms-appdata:///local/WebViewCache/app.html?remoteUri=http%3A%2F%2Fweb.example%2Fapp%2F", local.AbsoluteUri);
        }

        [Fact]
        public void BuildLocalFileUriJoinsSegmentsUnderLocalData()
        {
            Assert.Equal("ms-appdata:///local/StaticCache/zh-Hans/config.json",
                FileUtils.BuildLocalFileUri(true, string.Empty, FileUtils.StaticCacheDirectory, "zh-Hans", "config.json").AbsoluteUri);
            // Backslashes and stray separators in the segments collapse to single slashes, and the
            // suffix is appended as given.
            Assert.Equal("ms-appdata:///local/User/Cache/likedItems.json?v=2",
                FileUtils.BuildLocalFileUri(false, "?v=2", "\\User\\Cache\\", "/likedItems.json").AbsoluteUri);
            // A null suffix adds nothing, and the \0 character is dropped from the file name.
            Assert.Equal("ms-appdata:///local/User/badname.json",
                FileUtils.BuildLocalFileUri(true, null, "User", "bad\0name.json").AbsoluteUri);
        }
    }
}
