/*
 * Checks how Subscription picks its DisplayTitle and DisplayImage from its fields. It also checks
 * how Subscription and Follow are built from the various picker and list tiles, a connected
 * Service and a recommendation. Each case sets a few fields and asserts which one wins, so
 * together the tests spell out the fallback orders.
 */
using Fenvodex.Models;
using Fenvodex.Views.HomeFeed;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class SubscriptionTests
    {
        [Fact]
        public void DisplayTitleFallsBackFromDisplayNameToTitlesToAuthor()
        {
            // displayName wins over both titles.
            Assert.Equal("Shown", new Subscription { displayName = "Shown", sectionTitle = "Section", title = "Title" }.DisplayTitle);
            // Without displayName, sectionTitle comes before title.
            Assert.Equal("Section", new Subscription { remoteid = "auth/x", sectionTitle = "Section", title = "Title" }.DisplayTitle);
            Assert.Equal("Title", new Subscription { title = "Title", authorDisplayName = "Ann" }.DisplayTitle);
            // authorDisplayName is the last fallback; with nothing set, DisplayTitle is null.
            Assert.Equal("Ann", new Subscription { authorDisplayName = "Ann" }.DisplayTitle);
            Assert.Null(new Subscription().DisplayTitle);
        }

        [Fact]
        public void DisplayImageUsesTheAuthorImageOnlyForProfiles()
        {
            var tile = new Image { imageURL = "http://img.example/tile.jpg" };
            var brick = new Image { imageURL = "http://img.example/brick.jpg" };
            var image = new Image { imageURL = "http://img.example/image.jpg" };
            var author = new Image { imageURL = "http://img.example/author.jpg" };

            // Image order: tileImage first, then brick, then image.
            Assert.Same(tile, new Subscription { tileImage = tile, brick = brick, image = image }.DisplayImage);
            Assert.Same(brick, new Subscription { brick = brick, image = image }.DisplayImage);
            // Even for a profile, image comes before authorImage.
            Assert.Same(image, new Subscription { image = image, authorImage = author, feedType = "profile" }.DisplayImage);
            // authorImage is used only when feedType is profile; for a magazine it is ignored and
            // the result is null.
            Assert.Same(author, new Subscription { authorImage = author, feedType = "profile" }.DisplayImage);
            Assert.Null(new Subscription { authorImage = author, feedType = "magazine" }.DisplayImage);
        }

        [Fact]
        public void APickedCategoryBecomesAFenvodexSubscription()
        {
            var tile = new CategoryPickerTile { RemoteID = "auth/fenvodex/news", Title = "News", ImageURL = "http://img.example/news.jpg" };

            // The category tile's RemoteID, Title and ImageURL carry over, and the service
            // defaults to Fenvodex when the tile names none.
            var subscription = new Subscription(tile);

            Assert.Equal("auth/fenvodex/news", subscription.remoteid);
            Assert.Equal("News", subscription.DisplayTitle);
            Assert.Equal(Service.Name.Fenvodex, subscription.service);
            Assert.Equal("http://img.example/news.jpg", subscription.DisplayImage.DisplayUrl);
            // A service named on the tile is kept as given.
            Assert.Equal("twitter", new Subscription(new CategoryPickerTile { Service = "twitter" }).service);
        }

        [Fact]
        public void APickedTopicIsNamedByItsTitleOrSectionTitle()
        {
            // The four-letter Cats gives the width checked below: 4 × 12 + 43 + 16 = 107.
            var tile = new TopicPickerTile { RemoteID = "fenvodex/topic%2Fcats", SectionTitle = "Cats", FeedType = "topic", DisplayTitle = "Cats" };

            var subscription = new Subscription(tile);

            Assert.Equal("Cats", subscription.DisplayTitle);
            Assert.Equal(Service.Name.Fenvodex, subscription.service);
            Assert.Equal("topic", subscription.feedType);
            // On a topic tile, Title takes precedence over SectionTitle.
            Assert.Equal("Kittens", new Subscription(new TopicPickerTile { Title = "Kittens", SectionTitle = "Cats" }).DisplayTitle);
            Assert.Equal("Cats", new Topic { sectionTitle = "Cats" }.DisplayTitle);
            // topic buttons are laid out by their estimated width: 12 px a character plus margins
            Assert.Equal(4 * 12 + 43 + 16, tile.EstimatedWidth);
        }

        [Fact]
        public void AConnectedServiceIsFollowedWithoutTheAuthPrefix()
        {
            var avatar = new Image { imageURL = "http://img.example/me.jpg" };
            var service = new Service { service = "twitter", remoteid = "auth/twitter/user%2F99", profileImage = avatar };

            var subscription = new Subscription(service);

            // Following a connected service strips the leading auth/ from its remoteid:
            // auth/twitter/user%2F99 becomes twitter/user%2F99.
            Assert.Equal("twitter/user%2F99", subscription.remoteid);
            Assert.Equal("twitter", subscription.service);
            // The service's profileImage becomes the subscription image.
            Assert.Same(avatar, subscription.DisplayImage);
        }

        [Fact]
        public void TilesFollowedFromListsBecomeSubscriptions()
        {
            var cover = new Image { imageURL = "http://img.example/cover.jpg" };
            var author = new Image { imageURL = "http://img.example/author.jpg" };

            // account section list (a service's own sections)
            var account = new Subscription(new AccountSectionTile { RemoteID = "twitter/list%2F1", Title = "Friends", Service = "twitter", Image = cover });
            // Account section tiles keep their own service and use Image for the picture.
            Assert.Equal("Friends", account.DisplayTitle);
            Assert.Equal("twitter", account.service);
            Assert.Same(cover, account.DisplayImage);

            // a user's magazines
            var magazine = new Subscription(new UserMagazineTile { RemoteID = "mag/1", Title = "Picks", FeedType = "profile", AuthorImage = author, AuthorDisplayName = "Ann" });
            Assert.Equal("Picks", magazine.DisplayTitle);
            // A profile-type magazine tile shows the author image, following the DisplayImage rule
            // for profiles.
            Assert.Same(author, magazine.DisplayImage);
            Assert.Equal("Ann", magazine.authorDisplayName);

            // recommendations
            var brick = new Image { imageURL = "http://img.example/brick.jpg" };
            // With both Image and Brick set, the brick is shown, matching the brick-before-image
            // order.
            var recommended = new Subscription(new RecommendedTile { RemoteID = "fenvodex/topic%2Fart", Title = "Art", Service = "fenvodex", FeedType = "topic", Image = cover, Brick = brick });
            Assert.Equal("Art", recommended.DisplayTitle);
            Assert.Same(brick, recommended.DisplayImage);
            Assert.Equal("topic", recommended.feedType);
        }

        [Fact]
        public void PeopleFollowedFromTilesCarryTheAccountThatFlapFollows()
        {
            // User.Follow sends username, service and userID to Flap.Follow and finds follows by service and userID
            var follower = new Follow(new FollowTile { RemoteID = "auth/fenvodex/user%2F77", Title = "Dee", UserName = "dee", Service = "fenvodex", UserId = "77", Type = "author", LinkType = "user" });
            // The tile's UserName, UserId and LinkType land in username, userID and linkType.
            Assert.Equal("dee", follower.username);
            Assert.Equal("fenvodex", follower.service);
            Assert.Equal("77", follower.userID);
            Assert.Equal("user", follower.linkType);
            Assert.Equal("Dee", follower.title);

            // From a recommendation, username comes from AuthorUserName and remoteid is kept
            // whole, auth prefix included.
            var suggested = new Follow(new RecommendedTile { RemoteID = "auth/fenvodex/user%2F78", Title = "Eve", AuthorUserName = "eve", Service = "fenvodex", UserID = "78", Type = "author" });
            Assert.Equal("eve", suggested.username);
            Assert.Equal("78", suggested.userID);
            Assert.Equal("auth/fenvodex/user%2F78", suggested.remoteid);
        }
    }
}
