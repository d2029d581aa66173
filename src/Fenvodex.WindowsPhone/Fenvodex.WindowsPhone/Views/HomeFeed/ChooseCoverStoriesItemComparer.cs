/*
 * Ranks feed items for choosing cover stories by scoring each item on five flags and sorting
 * higher scores first. Each flag carries a power-of-two weight, so the score acts as a bit field
 * in priority order.
 */
using System;
using System.Collections.Generic;
using Fenvodex.Models;
using Fenvodex.Services;

namespace Fenvodex.Views.HomeFeed
{
    public class ChooseCoverStoriesItemComparer : IComparer<Item>
    {
        /// <summary>
        /// The weights 16, 8, 4, 2 and 1 each exceed the sum of all lower ones (16 &gt; 15), so one
        /// higher-priority flag outweighs every lower flag combined. An item with an image, a uri,
        /// a title and a landscape image that can be displayed scores 16+8+4+1 = 29.
        /// </summary>
        private int ItemScore(Item item)
        {
            bool hasImage = (item.DisplayImage != null);
            // This implies hasImage, so any item with a uri scores at least 24.
            bool hasImageUri = ((item.DisplayImage != null) && (item.DisplayImage.LargeDisplayUri != null));
            bool hasTitle = !String.IsNullOrEmpty(item.title);
            bool isVertical = ((item.DisplayImage != null) && (item.DisplayImage.AspectRatio < 1.0));
            bool canDisplayItem = WebApp.CanDisplayItem(item);

            int score = 0;
            
            // Priority order in decending importance:
            // 1. Has image.
            // 2. Has image uri to download.
            // 3. Has title.
            // 4. Has vertical image for portrait display.
            // 5. Can be displayed within the app.
            if (hasImage) { score += 16; }
            if (hasImageUri) { score += 8; }
            if (hasTitle) { score += 4; }
            if (isVertical) { score += 2; }
            if (canDisplayItem) { score += 1; }

            return score;
        }

        /// <summary>
        /// Returns -1 when a scores higher, so a sort using this comparer puts the best candidates
        /// first; equal scores compare as 0.
        /// </summary>
        int IComparer<Item>.Compare(Item a, Item b)
        {
            int aScore = this.ItemScore(a);
            int bScore = this.ItemScore(b);
            if (aScore > bScore)
            {
                return -1;
            }
            else if (aScore < bScore)
            {
                return 1;
            }
            return 0;
        }
    }
}
