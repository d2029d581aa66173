/*
 * Keeps bookmarks as a JSON array in the local folder, one file per section and category, named
 * section-bookmarks-category.json. readBookmarks reverses the stored order, so callers get the
 * newest first. Save and delete reverse that back before rewriting, so the file stays in insertion
 * order. Bookmarks are matched by sourceURL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Windows.Storage;
using Windows.ApplicationModel;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using Fenvodex.Data;

namespace Fenvodex.Models.SimpleNews.Social
{
    public class NewsBookmarkStore
    {
        public NewsBookmarkStore()
        {

        }

        /// <summary>
        /// A bookmark whose sourceURL is already stored ends the method without writing.
        /// </summary>
        public async Task saveBookmark(string section, string categoryName, FeedItem feedItem)
        {
            NewsBookmark[] articles = await this.readBookmarks(section, categoryName);
            // Reversing restores stored order, so the new bookmark is appended last and comes
            // first from the next readBookmarks call.
            Array.Reverse(articles);

            foreach (NewsBookmark bookmark in articles)
            {
                if (bookmark.sourceURL == feedItem.sourceURL)
                {
                    return;
                }
            }

            NewsBookmark[] books = new NewsBookmark[articles.Length + 1];
            NewsBookmark newNewsBookmark = new NewsBookmark();
            newNewsBookmark.articleId = feedItem.id;
            newNewsBookmark.contentURL = feedItem.contentURL;
            newNewsBookmark.sourceURL = feedItem.sourceURL;
            newNewsBookmark.authorUsername = feedItem.authorUsername;
            newNewsBookmark.authorDisplayName = feedItem.authorDisplayName;
            newNewsBookmark.itemTitle = feedItem.itemTitle;

            newNewsBookmark.itemImageURL = feedItem.itemImage;
            // The "r" pattern writes an RFC1123-style string.
            newNewsBookmark.dateCreated = DateTime.Now.ToString("r");

            Array.Copy(articles, books, articles.Length);
            books[articles.Length] = newNewsBookmark;

            string text = JsonConvert.SerializeObject(books, SimpleNewsDataModel._serializerSettings);

            StorageFile bookmarksFile = await this.getBookmarksFile(section, categoryName);
            await FileIO.WriteTextAsync(bookmarksFile, text);
        }

        public async Task deleteBookmark(string section, string categoryName, FeedItem feedItem)
        {
            NewsBookmark[] articles = await this.readBookmarks(section, categoryName);
            // Every entry with the matching sourceURL is dropped. If none match, the file is
            // rewritten with the same entries in stored order.
            Array.Reverse(articles);
            List<NewsBookmark> bookList = new List<NewsBookmark> { };

            foreach (NewsBookmark bookmark in articles)
            {
                if (bookmark.sourceURL != feedItem.sourceURL)
                {
                    bookList.Add(bookmark);
                }
            }

            string text = JsonConvert.SerializeObject(bookList.ToArray(), SimpleNewsDataModel._serializerSettings);

            StorageFile bookmarksFile = await this.getBookmarksFile(section, categoryName);
            await FileIO.WriteTextAsync(bookmarksFile, text);
        }

        private async Task<StorageFile> getBookmarksFile(string section, string categoryName)
        {
            StorageFile bookmarksFile;

            try
            {
                // GetFileAsync throws when the file is missing. Any failure here falls through to
                // creating the file, which starts empty, and readBookmarks treats an empty file as
                // no bookmarks.
                bookmarksFile = await ApplicationData.Current.LocalFolder.GetFileAsync(section + "-bookmarks-" + categoryName + ".json");
            }
            catch
            {
                bookmarksFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(section + "-bookmarks-" + categoryName + ".json", CreationCollisionOption.ReplaceExisting);
            }

            return bookmarksFile;
        }

        /// <summary>
        /// async void: callers cannot await the write. The empty text it writes reads back as zero
        /// bookmarks.
        /// </summary>
        public async void clearBookmarks(string section, string categoryName)
        {
            StorageFile bookmarksFile = await this.getBookmarksFile(section, categoryName);
            await FileIO.WriteTextAsync(bookmarksFile, "");
        }

        public async Task<NewsBookmark[]> readBookmarks(string section, string categoryName)
        {
            StorageFile bookmarksFile = await this.getBookmarksFile(section, categoryName);
            string tempText = await FileIO.ReadTextAsync(bookmarksFile);
            // A zero-length file yields an empty array instead of going through the deserializer.
            if (tempText.Length == 0) { return new NewsBookmark[0]; }
            List<NewsBookmark> bookList = JsonConvert.DeserializeObject<NewsBookmark[]>(tempText, SimpleNewsDataModel._serializerSettings).ToList();
            bookList.Reverse();
            return bookList.ToArray();
        }
    }
}
