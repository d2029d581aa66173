/*
 * Pins the starting state of a fetcher built with a null argument.
 */
using System;
using Fenvodex.Data;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class FeedFetcherTests
    {
        [Fact]
        public void ANewFetcherNeedsARefreshThatCannotBeCleared()
        {
            var fetcher = new FeedFetcher(null);

            Assert.True(fetcher.NeedsRefresh);
            // Clearing the flag on a new fetcher has no effect, so the next read is still true.
            fetcher.NeedsRefresh = false;
            Assert.True(fetcher.NeedsRefresh);
            Assert.True(fetcher.ShouldLoadMore);
            Assert.False(fetcher.IsActive);
            // without a loaded config.json the default expiration applies
            Assert.Equal(TimeSpan.FromMinutes(10), FeedFetcher.RefreshInterval);
        }
    }
}
