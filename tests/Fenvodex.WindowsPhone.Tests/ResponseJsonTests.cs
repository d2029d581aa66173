/*
 * Deserializes sample server replies with Json.NET into the app's response models and checks that
 * fields and derived properties come out as expected. Response.IsSuccess is exercised on typed
 * responses and on raw JToken objects. The remaining tests each cover one reply type: update
 * feeds, commentary, follows, search, magazines, and the content guide and first-launch files. The
 * JSON strings are verbatim literals, so each doubled quote is one quote character.
 */
using Fenvodex.Data;
using Fenvodex.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    // Flap replies are read with JsonConvert.DeserializeObject<T> (HttpUtils.DownloadRemoteFileToJSONObject).
    public class ResponseJsonTests
    {
        [Fact]
        public void IsSuccessNeedsAnExplicitTrue()
        {
            // IsSuccess is true only when success is explicitly true; false, an unset field and a
            // null response all give false.
            Assert.True(Response.IsSuccess(new Response { success = true }));
            Assert.False(Response.IsSuccess(new Response { success = false }));
            Assert.False(Response.IsSuccess(new Response()));
            Assert.False(Response.IsSuccess((Response)null));

            // The JToken overload keeps the same rule, so a reply carrying only an error code, or
            // null, is not a success.
            Assert.True(Response.IsSuccess(JToken.Parse(@"{ ""success"": true }")));
            Assert.False(Response.IsSuccess(JToken.Parse(@"{ ""success"": false }")));
            Assert.False(Response.IsSuccess(JToken.Parse(@"{ ""code"": 1106 }")));
            Assert.False(Response.IsSuccess((JToken)null));
        }

        [Fact]
        public void FeedReplyCarriesGroupsSidebarsAndTheEndOfStream()
        {
            // The stream mixes entry kinds in one array, all read into the same element type: a
            // group holding items, a sidebar, a plain post and a final end-of-stream marker.
            var feed = JsonConvert.DeserializeObject<UpdateFeedResponse>(@"{ ""success"": true, ""stream"": [
                { ""type"": ""group"", ""id"": ""g1"", ""sectionID"": ""sec/1"", ""items"": [ { ""type"": ""post"", ""id"": ""p1"", ""title"": ""Hello"",
                    ""image"": { ""mediumURL"": ""http://img.example/p1.jpg"", ""original_width"": 800, ""original_height"": 400, ""original_hints"": ""photo"" } } ] },
                { ""type"": ""sidebar"", ""sidebarType"": ""sidebar"", ""groups"": [ { ""groupId"": ""magazines-1"" } ] },
                { ""type"": ""post"", ""id"": ""p2"", ""dateCreated"": 1400000000, ""sourceURL"": ""http://www.news.example/a"", ""sectionLinks"": [ { ""type"": ""topic"", ""title"": ""Cats"" } ] },
                { ""EOS"": true, ""neverLoadMore"": true, ""noItemsText"": ""Nothing here"", ""action"": ""resetUser"" } ] }");

            Assert.True(Response.IsSuccess(feed));
            Assert.Equal(4, feed.stream.Length);
            // The string "group" maps to the Item.Type.Group enum value.
            Assert.Equal(Item.Type.Group, feed.stream[0].type);
            Assert.Equal("sec/1", feed.stream[0].sectionID);
            Item grouped = feed.stream[0].items[0];
            Assert.Equal("p1", grouped.id);
            // AspectRatio is width over height: 800 / 400 gives 2.0.
            Assert.Equal(2.0, grouped.DisplayImage.AspectRatio);
            // The hints string "photo" makes Hints.IsPhoto true.
            Assert.True(grouped.DisplayImage.Hints.IsPhoto);
            Assert.Equal("magazines-1", feed.stream[1].groups[0].groupId);
            // dateCreated is kept as the raw number, read into a long.
            Assert.Equal(1400000000L, feed.stream[2].dateCreated);
            // TopicDisplayName comes from the title of the topic-type entry in sectionLinks.
            Assert.Equal("Cats", feed.stream[2].TopicDisplayName);
            // The last entry carries only the end-of-stream flags, the empty-feed text and a
            // server action.
            Assert.True(feed.stream[3].EOS);
            Assert.True(feed.stream[3].neverLoadMore);
            Assert.Equal("Nothing here", feed.stream[3].noItemsText);
            Assert.Equal("resetUser", feed.stream[3].action);
        }

        [Fact]
        public void CommentaryReplyGivesCountsAndLinksToTheCommenters()
        {
            // There are three commentary entries: a native comment with a magazine link, a native
            // like with an explicit author link, and a comment from another service.
            var reply = JsonConvert.DeserializeObject<CommentaryResponse>(@"{ ""success"": true, ""items"": [ { ""id"": ""oid1"", ""commentCount"": 2, ""likeCount"": 1, ""commentary"": [
                { ""type"": ""comment"", ""service"": ""fenvodex"", ""userid"": ""55"", ""authorDisplayName"": ""Cy"", ""text"": ""Nice"", ""dateCreated"": 1400000000,
                  ""sectionLinks"": [ { ""type"": ""magazine"", ""title"": ""Cy's Mag"", ""remoteid"": ""mag/cy"" } ] },
                { ""type"": ""like"", ""service"": ""fenvodex"", ""userid"": ""56"", ""sectionLinks"": [ { ""type"": ""author"", ""remoteid"": ""auth/fenvodex/user%2F560"" } ] },
                { ""type"": ""comment"", ""service"": ""twitter"", ""userid"": ""t7"" } ] } ] }");

            Commentary commentary = reply.items[0];
            Assert.Equal("oid1", commentary.id);
            Assert.Equal(2, commentary.commentCount);
            Assert.Equal(1, commentary.likeCount);

            CommentaryItem comment = commentary.commentary[0];
            Assert.Equal(CommentaryItem.Type.Comment, comment.type);
            // With no author link, AuthorRemoteId is built from the native userid: 55 becomes
            // auth/fenvodex/user%2F55, the same form that Section.RemoteIdForUserProfile gives.
            Assert.Equal("auth/fenvodex/user%2F55", comment.AuthorRemoteId);
            Assert.Equal("Cy's Mag", comment.MagazineTitle);
            // The magazine link has no image, so MagazineImageUri is null.
            Assert.Null(comment.MagazineImageUri);
            // An author link's remoteid is used as given, so its 560 wins over the entry's userid
            // 56.
            Assert.Equal("auth/fenvodex/user%2F560", commentary.commentary[1].AuthorRemoteId);
            // Without a magazine link MagazineTitle is an empty string, not null.
            Assert.Equal(string.Empty, commentary.commentary[1].MagazineTitle);
            // A twitter commenter with no author link gets no AuthorRemoteId.
            Assert.Null(commentary.commentary[2].AuthorRemoteId);
        }

        [Fact]
        public void FollowsReplyIsPaged()
        {
            // The reply carries a pageKey beside its items, read into the response for paging.
            var reply = JsonConvert.DeserializeObject<FollowsResponse>(@"{ ""success"": true, ""pageKey"": ""p2"", ""items"": [
                { ""type"": ""author"", ""service"": ""fenvodex"", ""title"": ""Dee"", ""remoteid"": ""auth/fenvodex/user%2F77"", ""userID"": ""77"",
                  ""username"": ""dee"", ""isFollowingAuthor"": true, ""image"": { ""smallURL"": ""http://img.example/d.jpg"" } } ] }");

            Assert.Equal("p2", reply.pageKey);
            Follow follow = reply.items[0];
            Assert.True(follow.isFollowingAuthor);
            Assert.Equal("77", follow.userID);
            // SmallDisplayUrl is read from the image's smallURL.
            Assert.Equal("http://img.example/d.jpg", follow.image.SmallDisplayUrl);
        }

        [Fact]
        public void SearchReplyGroupsResultsByCategory()
        {
            // Search results come grouped by category, each category with a moreResult key beside
            // its items.
            var reply = JsonConvert.DeserializeObject<SearchResponse>(@"{ ""success"": true, ""stream"": [
                { ""categoryTitle"": ""Topics"", ""category"": ""topic"", ""moreResult"": ""more-key"",
                  ""searchResultItems"": [ { ""remoteid"": ""fenvodex/topic%2Fcats"", ""title"": ""Cats"", ""feedType"": ""topic"", ""weight"": 0.5, ""imageURL"": ""http://img.example/c.jpg"" } ] } ] }");

            SearchResultCategory category = reply.stream[0];
            Assert.Equal("Topics", category.categoryTitle);
            Assert.Equal("more-key", category.moreResult);
            Assert.Equal("fenvodex/topic%2Fcats", category.searchResultItems[0].remoteid);
            // weight is read as a floating-point number.
            Assert.Equal(0.5, category.searchResultItems[0].weight);
        }

        [Fact]
        public void MagazineReplies()
        {
            var magazines = JsonConvert.DeserializeObject<MagazineResponse>(@"{ ""success"": true, ""magazines"": [ { ""title"": ""Picks"", ""remoteid"": ""mag/p"", ""magazineTarget"": ""t1"", ""magazineVisibility"": ""private"", ""author"": { ""authorDisplayName"": ""Ann"" } } ] }");
            Assert.Equal("t1", magazines.magazines[0].magazineTarget);
            Assert.Equal("Ann", magazines.magazines[0].author.authorDisplayName);

            // A failed create-magazine reply: success is false and the code must equal
            // Response.kFLTooManyMagazines.
            var tooMany = JsonConvert.DeserializeObject<CreateMagazineResponse>(@"{ ""success"": false, ""code"": 1106, ""errorcode"": 3, ""msg"": ""Too many"" }");
            Assert.False(Response.IsSuccess(tooMany));
            Assert.Equal(Response.kFLTooManyMagazines, tooMany.code);
            Assert.Equal("Too many", tooMany.msg);
        }

        [Fact]
        public void ContentGuideAndFirstLaunchFilesRead()
        {
            // The content guide lists editions with a locale and a current flag, and sections
            // nested two levels deep, where inner ones may carry a brick layout.
            var guide = JsonConvert.DeserializeObject<ContentGuideModel>(@"{
                ""editions"": [ { ""displayName"": ""China"", ""language"": ""zh-Hans"", ""locale"": ""zh_CN"", ""currentEdition"": true } ],
                ""sections"": [ { ""title"": ""News"", ""groupid"": ""news"", ""showInline"": true, ""sections"": [ { ""title"": ""World"", ""remoteid"": ""sec/world"", ""brick"": { ""perRow"": 2, ""imageURL"": ""http://img.example/w.jpg"" } } ] } ] }");
            Assert.Equal("zh_CN", guide.editions[0].locale);
            Assert.True(guide.editions[0].currentEdition);
            Assert.Equal("sec/world", guide.sections[0].sections[0].remoteid);
            Assert.Equal(2, guide.sections[0].sections[0].brick.perRow);

            var firstLaunch = JsonConvert.DeserializeObject<FirstLaunchModel>(@"{ ""SectionsToChooseFrom"": [ { ""remoteid"": ""sec/a"", ""title"": ""A"", ""imageURL"": ""http://img.example/a.jpg"" } ] }");
            // A Subscription built from a first-launch section takes that section's title as its
            // DisplayTitle.
            Assert.Equal("A", new Subscription(firstLaunch.SectionsToChooseFrom[0]).DisplayTitle);
            // The JSON names no service, yet the subscription gets Service.Name.Fenvodex.
            Assert.Equal(Service.Name.Fenvodex, new Subscription(firstLaunch.SectionsToChooseFrom[0]).service);

            // Topics are read both from a flat first-tranche list and from a hierarchy whose nodes
            // have children.
            var topics = JsonConvert.DeserializeObject<FirstLaunchTopic>(@"{ ""alwaysFirstTrancheTopics"": [ { ""remoteid"": ""t/1"", ""sectionTitle"": ""Cats"" } ],
                ""topicHierarchy"": [ { ""title"": ""Animals"", ""children"": [ { ""title"": ""Dogs"" } ] } ] }");
            // With no title set, DisplayTitle falls back to sectionTitle.
            Assert.Equal("Cats", topics.alwaysFirstTrancheTopics[0].DisplayTitle);
            // Child nodes of the hierarchy are read with their own titles.
            Assert.Equal("Dogs", topics.topicHierarchy[0].children[0].DisplayTitle);
        }
    }
}
