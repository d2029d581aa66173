/*
 * Checks how section remote ids are built from search queries and user ids, and how a query is
 * read back out of its id.
 */
using Fenvodex.Models;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class SectionTests
    {
        [Fact]
        public void SearchQueriesRoundTripThroughTheirSectionId()
        {
            // the search flyout opens Section.RemoteIdForSearchQuery(text); a followed search shows the query back
            string remoteId = Section.RemoteIdForSearchQuery("cats & dogs");

            // The query is form-encoded under the flipsearch/article/ prefix: spaces become + and
            // & becomes %26.
            Assert.Equal("flipsearch/article/cats+%26+dogs", remoteId);
            Assert.Equal("cats & dogs", Section.SearchQueryForRemoteId(remoteId));
            Assert.Equal("cats & dogs", new Subscription { remoteid = remoteId }.DisplayTitle);
            // Ids that are not search ids, such as the cover stories id, give no query, and
            // neither does null.
            Assert.Null(Section.SearchQueryForRemoteId(Section.kCoverStoriesRemoteId));
            Assert.Null(Section.SearchQueryForRemoteId(null));
        }

        [Fact]
        public void ProfileSectionIdsUseTheUserPrefix()
        {
            Assert.Equal("auth/fenvodex/user%2F42", Section.RemoteIdForUserProfile(42));
            // The numeric and string overloads produce the same id.
            Assert.Equal("auth/fenvodex/user%2F42", Section.RemoteIdForUserProfile("42"));
        }
    }
}
