/*
 * Checks that the static JSON singletons, read before any of their files has loaded, fall back to
 * their defaults.
 */
using Fenvodex.Static;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class StaticJsonFileTests
    {
        [Fact]
        public void BeforeTheFilesLoadEveryLookupGivesItsDefault()
        {
            Assert.Equal(StaticJsonFileSource.LocalBundled, AppConfig.Instance.Source);
            Assert.Null(AppConfig.Instance.Json);
            // Get returns the passed default for a missing key; with no default it gives null.
            Assert.Equal(7, (int)AppConfig.Instance.Get("MinLaunchesToDisplayRateMe", 7));
            Assert.Null(AppConfig.Instance.Get("AppMinimumVersion"));
            Assert.False((bool)SocialServices.Instance.Get("twitter", "canCompose", false));
            // DynamicStrings gives an empty string, not null, for a missing key.
            Assert.Equal(string.Empty, DynamicStrings.Instance.Get("content_guide_header"));
            Assert.Null(ContentGuide.Instance.Editions);
            Assert.Null(ContentGuide.Instance.Sections);
        }
    }
}
