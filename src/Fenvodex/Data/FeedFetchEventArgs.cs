/*
 * Event data for a feed fetch in a section. A null or empty page key marks a fetch of new items
 * rather than of a further page.
 */
using Fenvodex.Models;
using System;
using System.Collections.Generic;

namespace Fenvodex.Data
{
    public class FeedFetchEventArgs : EventArgs
    {
        public Section Section { get; private set; }
        public string PageKey { get; private set; }
        public bool IsNewItemFetch { get { return string.IsNullOrEmpty(this.PageKey); } }
        public List<Item> StashedNewItems { get; private set; }
        public FeedFetchEventArgs(Section section, string pageKey, List<Item> stashedItems = null)
        {
            this.Section = section;
            this.PageKey = pageKey;
            // A null list is replaced by an empty one, so StashedNewItems is never null.
            if (stashedItems == null)
            {
                stashedItems = new List<Item>();
            }
            this.StashedNewItems = stashedItems;
        }
    }
}
