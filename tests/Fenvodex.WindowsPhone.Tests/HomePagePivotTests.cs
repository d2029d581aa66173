/*
 * Checks the home page tabs: every one of the five tab types has its own non-null icon.
 */
using System;
using System.Collections.Generic;
using Fenvodex.Views.HomeFeed;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class HomePagePivotTests
    {
        [Fact]
        public void EachTabShowsItsOwnIconAndAChangeIsAnnounced()
        {
            var icons = new HashSet<Uri>();
            foreach (HomePagePivot.PageType type in Enum.GetValues(typeof(HomePagePivot.PageType)))
            {
                icons.Add(new HomePagePivot { Type = type }.TabBarImageUri);
            }
            Assert.Equal(5, icons.Count);
            Assert.DoesNotContain(null, icons);

            var tab = new HomePagePivot();
            var changed = new List<string>();
            tab.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // A new tab already holds CoverStories, so assigning it again announces nothing.
            // Switching to Profile raises PropertyChanged once, for TabBarImageUri only.
            tab.Type = HomePagePivot.PageType.CoverStories;
            Assert.Empty(changed);
            tab.Type = HomePagePivot.PageType.Profile;
            Assert.Equal(new[] { "TabBarImageUri" }, changed);
            Assert.Equal(new Uri("ms-appx:///Assets/tabbar_profile.png"), tab.TabBarImageUri);
        }
    }
}
