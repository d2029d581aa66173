/*
 * Exercises small conversion helpers with normal and malformed input: package version to
 * System.Version, hex string to color with a fallback, string to URI, Unix seconds and newline
 * stripping.
 */
using System;
using Fenvodex.Extensions;
using Fenvodex.Utils;
using Windows.ApplicationModel;
using Windows.UI;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class ConvertUtilsTests
    {
        [Fact]
        public void PackageVersionBecomesAVersionThatTheUpdateGateCompares()
        {
            // App.AppConfig_Done compares the package version with AppMinimumVersion/AppLatestVersion
            Version installed = ConvertUtils.PackageVersionToVersion(new PackageVersion { Major = 2, Minor = 5, Build = 1, Revision = 7 });

            Assert.Equal(new Version(2, 5, 1, 7), installed);
            Assert.True(installed < Version.Parse("2.6.0.0"));
            Assert.False(installed < Version.Parse("2.5.1.7"));
        }

        [Fact]
        public void ColorFromRGBStringReadsHexWithOrWithoutHashAndFallsBackOnBadInput()
        {
            Color orange = ConvertUtils.ColorFromRGBString("#FF8000");
            Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x80, 0x00), orange);
            // Without the hash the six digits still read as red, green and blue, and alpha is 0xFF
            // in both results.
            Assert.Equal(Color.FromArgb(0xFF, 0x00, 0x80, 0x80), ConvertUtils.ColorFromRGBString("008080"));

            Color fallback = Color.FromArgb(0xFF, 1, 2, 3);
            // Too few digits, non-hex letters and an empty string all return the supplied fallback
            // color.
            Assert.Equal(fallback, ConvertUtils.ColorFromRGBString("#12", fallback));
            Assert.Equal(fallback, ConvertUtils.ColorFromRGBString("zzzzzz", fallback));
            Assert.Equal(fallback, ConvertUtils.ColorFromRGBString(string.Empty, fallback));
        }

        [Fact]
        public void UriFromStringReturnsNullInsteadOfThrowing()
        {
            Assert.Equal(new Uri("http://www.example.com/a?b=1"), ConvertUtils.UriFromString("http://www.example.com/a?b=1"));
            Assert.Null(ConvertUtils.UriFromString(null));
            Assert.Null(ConvertUtils.UriFromString(string.Empty));
            Assert.Null(ConvertUtils.UriFromString("not a uri"));
        }

        [Fact]
        public void TimeSinceEpochIsUnixSeconds()
        {
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            int now = DateUtils.TimeSinceEpoch();
            long after = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            // The helper's value must fall between two framework readings taken around the call,
            // with one second of slack below.
            Assert.InRange(now, before - 1, after);
        }

        [Fact]
        public void StripNewLinesJoinsLinesOfAnAttributionText()
        {
            // The platform newline and a bare \n each become one space by default; the second call
            // passes its own separator.
            Assert.Equal("one two three", ("one" + Environment.NewLine + "two\nthree").StripNewLines());
            Assert.Equal("one|two", "one\ntwo".StripNewLines("|"));
        }
    }
}
