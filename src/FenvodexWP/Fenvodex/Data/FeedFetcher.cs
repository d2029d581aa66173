/*
 * Loads a section's feed from Flap.UpdateFeed and merges the returned stream into that Section. A
 * fetch with no page key is a top fetch: an empty section is filled directly, while a section that
 * already has items gets the results parked in a stash until UseNewItems swaps them in. A fetch
 * with a page key inserts new items after the item whose id matches that key. Metadata, sidebar
 * and end-of-stream items update the section and fetcher state instead of only being listed.
 * Stream processing runs inside Task.Run, events are raised through App.RunOnUIThread, and
 * IsActive keeps two fetches on the same instance from overlapping.
 */
using Fenvodex.Services;
using Fenvodex.Models;
using Fenvodex.Static;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Core;

namespace Fenvodex.Data
{
    /// <summary>
    /// Each fetcher is bound to one Section and mutates its Items, title, author fields and
    /// SideBarGroups directly.
    /// </summary>
    public class FeedFetcher
    {
        #region Static Events
        
        /// <summary>
        /// Raised by any fetcher instance, with the same arguments and right after its own
        /// SectionFeedFetchCompleted, so listeners can observe every section without subscribing to
        /// each fetcher.
        /// </summary>
        public static event EventHandler<FeedFetchEventArgs> StaticFeedFetchCompleted;
        
        #endregion

        #region Section Feed Fetch Events
        
        /// <summary>
        /// Raised on the UI thread before the network request, with the page key and a null item
        /// list.
        /// </summary>
        public event EventHandler<FeedFetchEventArgs> SectionFeedFetchStarting;

        /// <summary>
        /// The event arguments carry the stash list, which is empty unless a top fetch on a
        /// non-empty section found at least one item the section did not already have.
        /// </summary>
        public event EventHandler<FeedFetchEventArgs> SectionFeedFetchCompleted;

        /// <summary>
        /// Raised when the feed is null, when fetching or processing throws, or when an
        /// end-of-stream item asks for the user to be reset.
        /// </summary>
        public event EventHandler<FeedFetchEventArgs> SectionFeedFetchFailed;
        
        #endregion

        #region Fields
        
        /// <summary>
        /// Item limit requested when there is no page key, which covers first loads and refreshes.
        /// </summary>
        const int kInitialFetchLimit = 15;
        /// <summary>
        /// Item limit requested when paging with a page key.
        /// </summary>
        const int kMoreFetchLimit = 30;
        /// <summary>
        /// Seconds, so 600 (ten minutes), used when the config has no FeedExpirationInterval value.
        /// </summary>
        const int kDefaultRefreshInterval = 10 * 60;
        /// <summary>
        /// Action value on an end-of-stream item that logs the user out and marks the fetch as
        /// failed.
        /// </summary>
        const string kResetUserAction = "resetUser";

        private Section section;
        /// <summary>
        /// Holds the results of a top fetch while the section keeps showing its old items, until
        /// UseNewItems copies them in or the next top fetch clears them.
        /// </summary>
        private List<Item> stashedNewItems;
        /// <summary>
        /// Stamped when a fetch starts, not when it finishes. Before the first fetch it is
        /// DateTime.MinValue, so NeedsRefresh starts out true.
        /// </summary>
        private DateTime lastRefreshTime;
        #endregion
        #region Properties

        /// <summary>
        /// True from the start of FetchItems until the end of its background task. While it is set,
        /// further fetch calls return at once.
        /// </summary>
        public bool IsActive { get; private set; }

        public static TimeSpan RefreshInterval
        {
            get
            {
                // Read from the config on every access, so changing the config value takes effect
                // without a restart.
                var refreshInterval = TimeSpan.FromSeconds((double)AppConfig.Instance.Get("FeedExpirationInterval", kDefaultRefreshInterval));
                return refreshInterval;
            }
        }

        private bool _needsRefresh;
        public bool NeedsRefresh
        {
            get
            {
                // For example, with a 600 second interval and a last fetch 11 minutes ago, this
                // returns true even though no refresh was requested.
                return _needsRefresh || (DateTime.UtcNow - lastRefreshTime) > RefreshInterval;
            }
            set
            {
                // Only set _needsRefresh if true was passed in so that this property
                // can't be used to clear a refresh that has already been requested
                if (value)
                    _needsRefresh = true;
            }
        }
        
        /// <summary>
        /// Becomes true once an end-of-stream item carries neverLoadMore and is never reset by this
        /// class.
        /// </summary>
        public bool NeverLoadMore { get; private set; }

        public bool ShouldLoadMore
        {
            get
            {
                // Paging is allowed only when no fetch is running and the feed has not declared
                // its end.
                return !IsActive && !NeverLoadMore;
            }
        }

        /// <summary>
        /// Holds the most recent non-empty noItemsText from an end-of-stream item.
        /// </summary>
        public string NoItemsText { get; private set; }
        
        #endregion

        #region Ctor

        public FeedFetcher(Section section)
        {
            this.section = section;
            this.stashedNewItems = new List<Item>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches the newest items of the section
        /// </summary>
        /// <param name="wasAutoRefresh">Was this fetch initiated by an auto refresh</param>
        /// <param name="coverSections">Sections to use when generating a cover</param>
        /// <param name="createNewAccount">Whether to create an account</param>
        public async Task FetchNewItems(bool wasAutoRefresh = false, string coverSections = null, bool createNewAccount = false)
        {
            // No page key is passed, so this is a top fetch and stashes results when the section
            // already has items.
            await this.FetchItems(wasAutoRefresh:wasAutoRefresh, coverSections: coverSections, createNewAccount: createNewAccount);
        }

        public async Task FetchNextItems()
        {
            // If the section has no usable item, this returns null and FetchItems treats the call
            // as a top fetch with the initial limit.
            string pageKey = this.GetNextPageKey();
            await this.FetchItems(pageKey);
        }

        public async Task RefreshItems()
        {
            // Reset our view and fetch
            section.CoverStoriesCoverItem = null;
            // Clearing first makes the section empty, so the fetch below adds items directly
            // instead of stashing them.
            this.section.Items.Clear();

            await this.FetchItems();
        }

        /// <summary>
        /// Replaces the section's items with the stash. If the stash is empty the section ends up
        /// with no items at all.
        /// </summary>
        public void UseNewItems()
        {
            this.section.CoverStoriesCoverItem = null;

            // Swap in our stashed items
            var stashed = new List<Item>(this.stashedNewItems);
            // The copy lets the field be cleared before the items are added, which leaves the
            // stash empty for the next top fetch.
            this.stashedNewItems.Clear();

            this.section.Items.Clear();
            foreach (var item in stashed)
            {
                this.section.Items.Add(item);
            }
        }

        /// <summary>
        /// Shared worker behind all three public fetch methods. A null or empty pageKey selects the
        /// top-fetch path, and anything else selects the paging path anchored on that id.
        /// </summary>
        private async Task FetchItems(string pageKey = null, bool wasAutoRefresh = false, string coverSections = null, bool createNewAccount = false)
        {
            // A call made while a fetch is running is dropped, not queued, so the caller's await
            // finishes without new data.
            if (this.IsActive)
            {
                return;
            }

            this.IsActive = true;
            // Clearing the request flag and stamping the time before the request makes
            // NeedsRefresh read false for as long as the fetch runs.
            _needsRefresh = false;
            lastRefreshTime = DateTime.UtcNow;
            await App.RunOnUIThread(() =>
            {
                if (SectionFeedFetchStarting != null)
                {
                    SectionFeedFetchStarting(this, new FeedFetchEventArgs(section, pageKey, null));
                }
            });

            // The section's Items, SideBarGroups and fields are changed inside this background
            // task. Only the event raising goes through the UI thread.
            await Task.Run(async () =>
            {
                bool success = true;
                try
                {
                    var feed = await Flap.UpdateFeed(
                        this.section.remoteid,
                        string.IsNullOrEmpty(pageKey) ? FeedFetcher.kInitialFetchLimit : FeedFetcher.kMoreFetchLimit,
                        wasAutoRefresh,
                        pageKey,
                        coverSections);

                    if (feed != null)
                    {
                        // A value of -1 means append to the end. For example, with items [a, b, c]
                        // and pageKey "b", the search moves from index 2 to 1, matches b and
                        // becomes 2, so new items go in before c. An unknown key leaves -1 and new
                        // items are appended.
                        int insertionIndex = -1;
                        if (!string.IsNullOrEmpty(pageKey))
                        {
                            // Start by assuming we want to add to the end
                            insertionIndex = this.section.Items.Count - 1;

                            // find our insertion point
                            while (insertionIndex >= 0 && !string.Equals(pageKey, this.section.Items[insertionIndex].id))
                            {
                                insertionIndex--;
                            }

                            // insert after the anchor item
                            if (insertionIndex >= 0)
                            {
                                insertionIndex++;
                            }
                        }

                        // Stashing happens only for a top fetch on a section that already has
                        // items. A top fetch on an empty section adds items directly.
                        bool insertAtTopMode = string.IsNullOrEmpty(pageKey);
                        bool useStashMode = this.section.Items.Count > 0 && insertAtTopMode;
                        bool hasNewItems = false;
                        if (insertAtTopMode)
                        {
                            // If we're gonna stash, let's clear out any stashed items first
                            // so we don't accidentally bleed items that are still stashed
                            this.stashedNewItems.Clear();
                        }

                        foreach (var item in feed.stream)
                        {
                            Item.Set(item);

                            // Handle content groups
                            if (string.Equals(item.type, "group") && item.items != null)
                            {
                                // Group children get the same treatment as top-level items, and a
                                // child with no sectionID takes the parent group's sectionID.
                                foreach (var groupItem in item.items)
                                {
                                    Item.Set(groupItem);
                                    // There have been cases where these group items didn't have sectionIDs set
                                    if (string.IsNullOrEmpty(groupItem.sectionID))
                                    {
                                        groupItem.sectionID = item.sectionID;
                                    }
                                }
                            }

                            // Metadata replaces the section's fields outright, except the title,
                            // which is kept when the metadata title is null.
                            if (string.Equals(item.type, "metadata") && item.section != null) // Handle section metadata
                            {
                                this.section.title = item.section.title ?? this.section.title;
                                this.section.feedType = item.section.feedType;
                                this.section.type = item.section.type;
                                this.section.service = item.section.service;
                                this.section.authorDisplayName = item.section.authorDisplayName;
                                this.section.authorDescription = item.section.authorDescription;
                                this.section.authorUsername = item.section.authorUsername;
                                this.section.userid = item.section.userid;
                                this.section.authorImage = item.section.authorImage;
                                this.section.partnerId = item.section.partnerId;
                                this.section.brick = item.section.brick;
                            }
                            if (string.Equals(item.type, "userMetadata") && createNewAccount) //Handle pulling user meta data from modular if it's a new account creation
                            {
                                // The current user's id is set only during account creation and
                                // only from a positive userid.
                                if (item.user != null && item.user.userid.HasValue && item.user.userid.Value > 0)
                                {
                                    User.Current.Id = item.user.userid.Value;                                   
                                }                                               
                            }
                            if (string.Equals(item.service, "flipsearch"))
                            {
                                // Items whose service is "flipsearch" are relabeled "fenvodex"
                                // before they are stored.
                                item.service = "fenvodex";
                            }
                            // Unlike metadata, a sidebar item fills only the section fields that
                            // are still null. Its groups are appended to SideBarGroups.
                            if (string.Equals(item.type, "sidebar") && string.Equals(item.sidebarType, "sidebar"))
                            {
                                this.section.title = this.section.title ?? item.title;
                                this.section.authorDisplayName = this.section.authorDisplayName ?? item.authorDisplayName;
                                this.section.authorDescription = this.section.authorDescription ?? item.authorDescription;
                                this.section.authorUsername = this.section.authorUsername ?? item.authorUsername;
                                this.section.userid = this.section.userid ?? item.userid;
                                if (this.section.authorImage == null)
                                {
                                    this.section.authorImage = item.authorImage;
                                }

                                if (item.groups != null)
                                {
                                    this.section.SideBarGroups.AddRange(item.groups);
                                }
                            }
                            // Handle sidebar group responses
                            if (string.Equals(item.type, "sidebar") && string.Equals(item.sidebarType, "group") && item.items != null)
                            {
                                // We get this response when we fetch an empty sidebar group.

                                // Since groups have their own separate fetching result, we
                                // can find the existing sidebar group by comparing the group ids.

                                foreach (var group in this.section.SideBarGroups)
                                {
                                    // The results of a group fetch are appended to every sidebar
                                    // group whose groupId matches, and the item list is created
                                    // when it is missing.
                                    if (string.Equals(group.groupId, item.groupId))
                                    {
                                        if (group.items == null)
                                        {
                                            group.items = new List<Item>();
                                        }

                                        (group.items as List<Item>).AddRange(item.items);
                                    }
                                }
                            }

                            // End-of-stream items set the fetcher's paging and empty-text state.
                            // They still go through the add and stash logic below like any other
                            // item.
                            if (item.EOS == true)
                            {
                                if (item.neverLoadMore == true)
                                {
                                    this.NeverLoadMore = true;
                                }
                                if (!string.IsNullOrEmpty(item.noItemsText))
                                {
                                    this.NoItemsText = item.noItemsText;
                                }
                                if (string.Equals(item.action, FeedFetcher.kResetUserAction))
                                {
                                    // Processing continues after this, so when the feed is
                                    // non-null both the completed and the failed events fire for
                                    // this fetch.
                                    success = false;
                                    Logger.Warn("Received {0} when fetching {1} with pageKey {2}. Logging user out.", FeedFetcher.kResetUserAction, this.section.remoteid, pageKey);
                                    await App.RunOnUIThread(async () =>
                                    {
                                        await App.LogoutUser();
                                    });
                                }
                            }

                            // Matching is by id against the items the section had before this
                            // fetch or has gained during it, which is what keeps duplicates out of
                            // the list.
                            var existingItem = this.section.Items.FirstOrDefault(existing => string.Equals(item.id, existing.id));

                            // Reported items are dropped entirely and are neither stashed nor
                            // added.
                            if (!InappropriateContentReporter.Instance.IsItemReported(item))
                            {
                                if (useStashMode)
                                {
                                    // Every item is stashed, including ones the section already
                                    // has, because UseNewItems replaces the whole list with the
                                    // stash.
                                    this.stashedNewItems.Add(item);

                                    // Mark that we actually had an item that we
                                    // don't already have. If we only receive items
                                    // that we already have, we don't need to stash them.
                                    if (existingItem == null)
                                    {
                                        hasNewItems = true;
                                    }
                                }
                                else if (existingItem == null)
                                {
                                    // In direct mode only unseen items are added. Incrementing the
                                    // index after each insert keeps the new items in the order the
                                    // feed sent them.
                                    if (insertionIndex == -1)
                                    {
                                        // normal add
                                        this.section.Items.Add(item);
                                    }
                                    else
                                    {
                                        // normal add at insertion index
                                        this.section.Items.Insert(insertionIndex, item);
                                        insertionIndex++;
                                    }
                                }
                            }
                        }

                        // A stash made only of items already shown is discarded, so listeners
                        // receive an empty list and the current view stays as it is.
                        if (this.stashedNewItems.Count > 0 && !hasNewItems)
                        {
                            this.stashedNewItems.Clear();
                        }

                        Logger.Debug("FeedFetcher finished processing {0} items for {1}.", this.section.Items.Count, this.section.remoteid);

                        // Both completion events are raised on the UI thread, after all stream
                        // items have been processed.
                        await App.RunOnUIThread(() =>
                        {
                            if (SectionFeedFetchCompleted != null)
                            {
                                SectionFeedFetchCompleted(this, new FeedFetchEventArgs(this.section, pageKey, this.stashedNewItems));
                            }

                            if (StaticFeedFetchCompleted != null)
                            {
                                StaticFeedFetchCompleted(this, new FeedFetchEventArgs(this.section, pageKey, this.stashedNewItems));
                            }
                        });
                    }
                    else
                    {
                        // A null feed counts as a failure, and the section is left untouched.
                        success = false;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and turned into the failed event instead of escaping
                    // the background task.
                    Logger.Warn("Failed fetching section feed: {0}", e);
                    success = false;
                }

                if (!success)
                {
                    await App.RunOnUIThread(() =>
                    {
                        if (SectionFeedFetchFailed != null)
                        {
                            SectionFeedFetchFailed(this, new FeedFetchEventArgs(this.section, pageKey, null));
                        }
                    });
                }

                // Reset only at the end of the background task, so a new fetch cannot start until
                // the events above have been dispatched.
                this.IsActive = false;
            });
        }

        private void HandleItem(Item item)
        {
        }

        /// <summary>
        /// Collects the Oids of top-level items and group children that have no Commentary yet and
        /// requests them in one batch. Each result is applied on the UI thread to the section item
        /// found by the result's id, and results with no match are skipped.
        /// </summary>
        private async Task FetchCommentary(Item[] newItems)
        {
            if (newItems != null && newItems.Length > 0)
            {
                var commentaryItemIds = new List<string>();
                foreach (var item in newItems)
                {
                    if (item.Commentary == null && !string.IsNullOrEmpty(item.Oid))
                        commentaryItemIds.Add(item.Oid);

                    if (string.Equals(item.type, "group") && item.items != null)
                    {
                        foreach (var groupItem in item.items)
                        {
                            if (groupItem.Commentary == null && !string.IsNullOrEmpty(groupItem.Oid))
                                commentaryItemIds.Add(groupItem.Oid);
                        }
                    }
                }

                if (commentaryItemIds.Count > 0)
                {
                    // Nothing is requested when no item needs commentary, and a null or empty
                    // response changes nothing.
                    CommentaryResponse commentaryResponse = await Flap.GetCommentary(commentaryItemIds);
                    if (commentaryResponse != null && commentaryResponse.items != null && commentaryResponse.items.Length > 0)
                    {
                        await App.RunOnUIThread(() =>
                        {
                            for (int i = 0; i < commentaryResponse.items.Length; i++)
                            {
                                // find the item this comment belongs to (currently within this.Section.Items)
                                var item = this.section.FindItem(commentaryResponse.items[i].id, true);
                                if (item != null)
                                {
                                    item.UpdateCommentary(commentaryResponse.items[i]);
                                }
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Builds the paging key from the last real item in the section, or returns null when there
        /// is none.
        /// </summary>
        private string GetNextPageKey()
        {            
            // Find real item starting from the end
            // Folders are "caught" by the row binding,
            // So we use a simple equality check instead of the .src check
            Item item = null;
            // The scan runs from the end and skips folders, sidebars and items without an id. For
            // example, with [a, b, folder], it picks b.
            for (int i = this.section.Items.Count - 1; i >= 0; i--)
            {
                var it = this.section.Items[i];
                if (!string.Equals(it.type, "folder")
                    && !string.Equals(it.type, "sidebar")
                    && !string.IsNullOrEmpty(it.id))
                {
                    item = it;
                    break;
                }
            }

            // Find the last JITSubItem, and drill down
            if (item != null)
            {
                // Steps into the last child at each level. A group whose last child is y, with y
                // having no children, yields y's id.
                while (item.items != null && item.items.Count > 0)
                {
                    item = item.items[item.items.Count - 1];
                }
            }

            if (item != null)
            {
                return item.id;
            }
            else
            {
                return null;
            }
        }

        #endregion

    }
}
