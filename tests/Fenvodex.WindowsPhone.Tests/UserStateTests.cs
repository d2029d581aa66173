/*
 * Checks UserInfo built from a sample user-info reply: the signed-in user's fields, services and
 * magazines, and the user-type state whose data holds subscribed sections and muted authors.
 * Subscribe and Unsubscribe on that data must change both the typed section list and the
 * underlying JSON. State flags must read and write through the JSON.
 */
using Fenvodex.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class UserStateTests
    {
        /// <summary>
        /// A state of another type comes before the user state, and the user state's revision is a
        /// string, so the state is picked by type rather than by position.
        /// </summary>
        private const string kUserInfoJson = @"{ ""success"": true, ""userInfo"": {
            ""userid"": 1234, ""name"": ""Ann Lee"",
            ""states"": [
                { ""type"": ""other"", ""revision"": 1, ""data"": { } },
                { ""type"": ""user"", ""revision"": ""7"", ""data"": {
                    ""tocSections"": [ { ""remoteid"": ""sec/1"", ""title"": ""One"" }, { ""remoteid"": ""sec/2"", ""title"": ""Two"" } ],
                    ""mutedAuthors"": [ { ""authorUsername"": ""spammer"", ""serviceName"": ""twitter"" } ],
                    ""mutedAuthorsForSectionIdentifiers"": { ""sec/1"": [ { ""authorID"": ""9"" } ] } } } ],
            ""magazines"": [ { ""title"": ""My Mag"", ""remoteid"": ""mag/1"", ""magazineVisibility"": ""public"" } ],
            ""myServices"": [
                { ""service"": ""twitter"", ""userid"": ""t1"", ""screenname"": ""ann_t"" },
                { ""service"": ""fenvodex"", ""userid"": ""1234"", ""screenname"": ""annlee"", ""email"": ""ann@example.com"",
                  ""description"": ""Reader"", ""profileImage"": { ""mediumURL"": ""http://img.example/ann.jpg"" } } ] } }";

        [Fact]
        public void UserInfoReadsTheSignedInUserFromFlap()
        {
            var info = new UserInfo(JToken.Parse(kUserInfoJson));

            // userid is a JSON number here and is read as an integer.
            Assert.Equal(1234, info.userid);
            Assert.Equal("Ann Lee", info.name);
            // username, Email, Description and ProfileImageUrl come from the fenvodex entry in
            // myServices, not from the twitter one.
            Assert.Equal("annlee", info.username);
            Assert.Equal("ann@example.com", info.Email);
            Assert.Equal("Reader", info.Description);
            Assert.Equal("http://img.example/ann.jpg", info.ProfileImageUrl);
            Assert.Equal(2, info.myServices.Count);
            Assert.Equal("My Mag", info.magazines[0].title);
            Assert.Equal("mag/1", info.magazines[0].remoteid);
            // Neither listed service counts as shareable, so ShareableServices is empty.
            Assert.Empty(info.ShareableServices);

            Assert.True(info.UserState.IsUserState);
            Assert.Equal("7", info.UserState.Revision);
            // Subscriptions lists the user state's tocSections in their JSON order.
            Assert.Equal(new[] { "sec/1", "sec/2" }, new[] { info.Subscriptions[0].remoteid, info.Subscriptions[1].remoteid });
            Assert.Equal("spammer", info.UserState.Data.MutedAuthors[0].authorUsername);
            // Per-section muted authors are keyed by section id.
            Assert.Equal("9", info.UserState.Data.MutedAuthorsForSectionIdentifiers["sec/1"][0].authorID);
        }

        [Fact]
        public void WithoutAUserStateAnEmptyOneIsCreated()
        {
            // Only an other-type state is present.
            var info = new UserInfo(JToken.Parse(@"{ ""userInfo"": { ""userid"": ""5"", ""states"": [ { ""type"": ""other"" } ] } }"));

            // The string userid "5" is parsed to 5.
            Assert.Equal(5, info.userid);
            Assert.Null(info.username);
            Assert.Null(info.Email);
            Assert.Null(info.ProfileImageUrl);
            // A new user state is added beside the existing one, giving two states.
            Assert.Equal(2, info.states.Count);
            Assert.True(info.UserState.IsUserState);
            // The created state has an empty section list, not null.
            Assert.Empty(info.Subscriptions);

            // A null token gives a default UserInfo with userid 0.
            Assert.Equal(0, new UserInfo(null).userid);
            // A reply without userInfo leaves Subscriptions null.
            Assert.Null(new UserInfo(JToken.Parse(@"{ ""success"": false }")).Subscriptions);
        }

        [Fact]
        public void SubscribePutsTheNewSectionFirstAndUnsubscribeRemovesItFromTheState()
        {
            var info = new UserInfo(JToken.Parse(kUserInfoJson));
            // data is the live user state, so changes made through it show in info.Subscriptions.
            Fenvodex.Models.Data data = info.UserState.Data;

            // Subscribe inserts the section at the front and returns true.
            Assert.True(data.Subscribe(new Subscription { remoteid = "sec/new", title = "New" }));
            Assert.Equal("sec/new", info.Subscriptions[0].remoteid);
            Assert.Equal("New", info.Subscriptions[0].DisplayTitle);
            Assert.Equal(3, info.Subscriptions.Count);
            // The JSON tocSections array grows too: 2 + 1 = 3.
            Assert.Equal(3, ((JArray)data.JsonData["tocSections"]).Count);

            Assert.True(data.Unsubscribe("sec/1"));
            // A second unsubscribe of the same id finds nothing and returns false.
            Assert.False(data.Unsubscribe("sec/1"));
            Assert.Equal(new[] { "sec/new", "sec/2" }, new[] { info.Subscriptions[0].remoteid, info.Subscriptions[1].remoteid });
            // Other data, such as muted authors, is left untouched.
            Assert.Equal("spammer", data.MutedAuthors[0].authorUsername);

            // A Data built without JSON can neither subscribe nor unsubscribe; both return false.
            var empty = new Fenvodex.Models.Data();
            Assert.False(empty.Subscribe(new Subscription { remoteid = "sec/x" }));
            Assert.False(empty.Unsubscribe("sec/x"));

            // a user state stored without a section list takes the first subscription
            Assert.False(new State(JToken.Parse(@"{ ""type"": ""user"", ""data"": { } }")).Data.Unsubscribe("sec/x"));
            var bare = new State(JToken.Parse(@"{ ""type"": ""user"", ""data"": { } }")).Data;
            // Subscribe creates the missing tocSections list and puts the section in it.
            Assert.True(bare.Subscribe(new Subscription { remoteid = "sec/x" }));
            Assert.Equal("sec/x", bare.TocSections[0].remoteid);
        }

        [Fact]
        public void StateFlagsAreKeptInTheStateJson()
        {
            // showPicks is stored as the string "true" and still reads as true.
            var state = new State(JToken.Parse(@"{ ""type"": ""user"", ""revision"": 3, ""data"": { ""tocSections"": [], ""showPicks"": ""true"" } }"));

            Assert.True(state.Data.ShowPicks);
            // An absent flag reads as false.
            Assert.False(state.Data.ShowReadLater);
            state.Data.ShowPicks = false;
            state.Data.ShowReadLater = true;
            Assert.False(state.Data.ShowPicks);
            Assert.True(state.Data.ShowReadLater);
            // Setting a flag writes it back into the JSON as the string "true".
            Assert.Equal("true", (string)state.Data.JsonData["showReadLater"]);
        }
    }
}
