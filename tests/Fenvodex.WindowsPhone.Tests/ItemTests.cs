/*
 * Exercises the item model's derived properties: which item supplies the Oid and the attribution
 * shown on a tile, how the source name is chosen, service and reply rules, topic and reason taken
 * from section links, the display image and excerpt, and the static cache that keeps commentary
 * across a refresh.
 */
using System.Collections.Generic;
using Fenvodex.Models;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class ItemTests
    {
        [Fact]
        public void AttributionFollowsTheFlipBackToTheOriginalPost()
        {
            // the like/comment actions work on the Oid of the attributed (original) item
            var original = new Item { id = "orig", fenvodexSocialId = "social-orig", service = "twitter", authorDisplayName = "Ann", userid = "u1", type = "post" };
            // The chain runs from the flip to its first referring item and on to that item's
            // original. Oid takes the original's social id, not any plain id.
            var reshare = new Item { id = "mid", original = original };
            var flip = new Item { id = "flip", service = "fenvodex", referredByItems = new List<Item> { reshare } };

            Assert.Equal("social-orig", flip.Oid);
            Assert.Equal("twitter", flip.AttributionItem.service);
            Assert.Equal("Ann", flip.AttributionItem.authorDisplayName);
            Assert.Equal("u1", flip.AttributionItem.authorID);
            // Attribution to an item from another service shows that service's icon.
            Assert.True(flip.AttributionItem.showServiceIcon);

            // the author link of the referring item names the author, not the flip's own link
            var linkedFlip = new Item
            {
                id = "flip2",
                sectionLinks = new List<SectionLink> { new SectionLink { type = "author", title = "Bob", userID = "7" } },
                referredByItems = new List<Item> { new Item { id = "ref", sectionLinks = new List<SectionLink> { new SectionLink { type = "author", title = "Dee", userID = "8" } } } },
            };
            // The referring item's author link wins over the flip's own, giving Dee and 8 instead
            // of Bob and 7.
            Assert.Equal("Dee", linkedFlip.AttributionItem.authorDisplayName);
            Assert.Equal("8", linkedFlip.AttributionItem.authorID);

            // With no referring chain, originalFlip supplies the Oid. It has no social id, so the
            // Oid is its plain id f.
            var flipped = new Item { id = "a", originalFlip = new Item { id = "f", service = "fenvodex" } };
            Assert.Equal("f", flipped.Oid);
        }

        [Fact]
        public void AttributionOfAnItemItselfHidesItsOwnAuthorUnlessAnAuthorLinkNamesOne()
        {
            // An item attributed to itself hides its author name and service icon and reports the
            // app's own service, even though its feed service differs.
            var plain = new Item { id = "own", service = "googlereader", authorDisplayName = "Feed Robot", type = "post" };
            Assert.Equal("own", plain.Oid);
            Assert.Null(plain.AttributionItem.authorDisplayName);
            Assert.False(plain.AttributionItem.showServiceIcon);
            Assert.Equal("fenvodex", plain.AttributionItem.service);

            // An author link overrides this: its title, user id, username and remote id fill the
            // attribution, and the item's authorDisplayName is ignored.
            var linked = new Item
            {
                id = "own2",
                service = "fenvodex",
                authorDisplayName = "ignored",
                sectionLinks = new List<SectionLink>
                {
                    new SectionLink { type = "author", title = "Bob", remoteid = "auth/fenvodex/user%2F7", userID = "7", username = "bob" },
                },
            };
            Assert.Equal("Bob", linked.AttributionItem.authorDisplayName);
            Assert.Equal("7", linked.AttributionItem.authorID);
            Assert.Equal("bob", linked.AttributionItem.authorUsername);
            Assert.Equal("auth/fenvodex/user%2F7", linked.AttributionItem.authorSectionID);

            // A status item keeps its own author name without any link.
            var status = new Item { id = "st", type = "status", service = "twitter", authorDisplayName = "Cy" };
            Assert.Equal("Cy", status.AttributionItem.authorDisplayName);
        }

        [Fact]
        public void AttributionSourceDisplayNamePrefersAuthorThenHostThenDomain()
        {
            var shared = new Item { id = "s", referredByItems = new List<Item> { new Item { id = "r", authorDisplayName = "Dee" } } };
            Assert.Equal("Dee", shared.AttributionSourceDisplayName);

            Assert.Equal("Mag Owner", new Item { id = "m", type = "section", authorDisplayName = "Mag Owner" }.AttributionSourceDisplayName);
            Assert.Equal("Daily News", new Item { id = "h", hostDisplayName = "Daily News", sourceURL = "http://www.news.example/a" }.AttributionSourceDisplayName);
            Assert.Equal("news.example", new Item { id = "d", sourceURL = "http://www.news.example/a" }.AttributionSourceDisplayName);
            Assert.Null(new Item { id = "n" }.AttributionSourceDisplayName);
        }

        [Fact]
        public void SocialServiceAndReplyRules()
        {
            // Some services keep their own name; others, and a missing service, map to the app's
            // service name.
            Assert.Equal("instagram", new Item { service = "instagram" }.SocialService);
            Assert.Equal("fenvodex", new Item { service = "nytimes" }.SocialService);
            Assert.Equal("fenvodex", new Item().SocialService);

            // CanReply is true while canReply is unset and follows an explicit false.
            Assert.True(new Item().CanReply);
            Assert.False(new Item { canReply = false }.CanReply);
        }

        [Fact]
        public void TopicAndReasonComeFromSectionLinks()
        {
            var item = new Item
            {
                sectionLinks = new List<SectionLink>
                {
                    new SectionLink { type = "topic", title = "Cats", remoteid = "fenvodex/topic%2Fcats" },
                    new SectionLink { type = "author", title = "Ann" },
                    new SectionLink { type = "topic", title = "Kittens", remoteid = "fenvodex/topic%2Fkittens" },
                },
                reason = new Item
                {
                    text = "Because you follow Cats",
                    sectionLinks = new List<SectionLink> { new SectionLink { type = "textLink", title = "Cats", remoteid = "fenvodex/topic%2Fcats" } },
                },
            };
            // With two topic links the later one, Kittens, is used, and the author link in between
            // is skipped.
            Assert.Equal("Kittens", item.TopicDisplayName);
            Assert.Equal("fenvodex/topic%2Fkittens", item.TopicRemoteId);
            Assert.True(item.HasReasonText);
            // The reason text is split at its text link: the text before the link title becomes
            // the prefix, and the link supplies the title and remote id.
            Assert.Equal("Because you follow ", item.ReasonTextPrefix);
            Assert.Equal("Cats", item.ReasonTextLink);
            Assert.Equal("fenvodex/topic%2Fcats", item.ReasonRemoteId);

            var plain = new Item { reason = new Item { text = "Popular" } };
            // With no topic link the name is an empty string, not null. A reason without a text
            // link does not count as reason text.
            Assert.Equal(string.Empty, plain.TopicDisplayName);
            Assert.False(plain.HasReasonText);
        }

        [Fact]
        public void DisplayImageAndExcerptForTheItemTiles()
        {
            var poster = new Image { imageURL = "http://img.example/poster.jpg" };
            Assert.Same(poster, new Item { posterImage = poster }.DisplayImage);

            var inline = new Image { imageURL = "http://img.example/inline.jpg" };
            // The inline image takes precedence over the poster image.
            Assert.Same(inline, new Item { inlineImage = inline, posterImage = poster }.DisplayImage);

            // A group with no image of its own takes one from its children, here album art on the
            // second child.
            var group = new Item { type = "group", items = new List<Item> { new Item(), new Item { albumArtImage = poster } } };
            Assert.Same(poster, group.DisplayImage);
            Assert.Null(new Item().DisplayImage);

            Assert.Equal("Big news today", new Item { excerptText = "<b>Big</b> news <i>today</i>" }.CleanedExcerptText);
        }

        [Fact]
        public void ARefreshedItemKeepsTheCommentaryOfTheCachedOne()
        {
            var first = new Item { id = "item-cache-1", service = "fenvodex" };
            // The ids carry a test-specific prefix because Item.Set stores items in a cache shared
            // through the static Get and Set.
            Item.Set(first);
            first.UpdateCommentary(new Commentary { commentCount = 3, commentary = new List<CommentaryItem>() });

            var refreshed = new Item { id = "item-cache-1", service = "fenvodex" };
            // Replacing the cached item with a new instance of the same id carries the comment
            // count of 3 over to it, while the like state stays false.
            Item.Set(refreshed);

            Assert.Same(refreshed, Item.Get("item-cache-1"));
            Assert.Equal(3, refreshed.Commentary.commentCount);
            Assert.False(refreshed.IsLikedByUser);

            // Setting an item with a null id must not throw, and lookups of null or an unknown id
            // return null.
            Item.Set(new Item { id = null });
            Assert.Null(Item.Get(null));
            Assert.Null(Item.Get("item-cache-unknown"));
        }
    }
}
