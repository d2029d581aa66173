/*
 * Stores each article's comments as a JSON array in the local file remoteid.comments.json, and
 * also fetches comments through a new SimpleNewsDataModel. Saving reads the existing array,
 * appends and rewrites it. Deleting rewrites the array without the entries that share the
 * comment's sourceURL. Every method catches all exceptions and falls back to an empty array,
 * false, or no write.
 */
using System;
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
    public class NewsCommentStore
    {
        /// <summary>
        /// Any exception yields an empty array, so a failed fetch looks the same as an article
        /// without comments.
        /// </summary>
        public async Task<Comment[]> getCommentsForArticles(string remoteid)
        {
            try
            {
                SimpleNewsDataModel datamodel = new SimpleNewsDataModel();
                Comment[] comments = await datamodel.getCommentsForArticles(remoteid);
                return comments;
            }
            catch
            {
                return new Comment[0];
            }
        }

        /// <summary>
        /// A missing file or invalid JSON yields an empty array. JSON "null" deserializes to null,
        /// which the save and delete methods replace with an empty array.
        /// </summary>
        public async Task<Comment[]> getCommentsForArticlesFromLocal(string remoteid)
        {
            try
            {
                string commentFilename = remoteid + ".comments.json";

                // Get our base file
                StorageFile commentStorageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(commentFilename);
                string jsonText = await FileIO.ReadTextAsync(commentStorageFile);

                Comment[] comments = JsonConvert.DeserializeObject<Comment[]>(jsonText, SimpleNewsDataModel._serializerSettings);

                return comments;
            }
            catch
            {
                return new Comment[0];
            }
        }

        /// <summary>
        /// Existence is tested by opening the file, and any exception counts as absent.
        /// </summary>
        public async Task<bool> checkCommentStoreFile(string remoteid)
        {
            string commentFilename = @"" + remoteid + ".comments.json";

            try
            {
                // Get our base file
                StorageFile commentStorageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(commentFilename);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public async Task<string> saveComment(Comment comment, String currentUser, bool refreshing = true, string remoteid = "")
        {
            String commentFilename;
            StorageFile commentStorageFile;

            // A non-empty remoteid overwrites comment.itemid on the passed object, and the author
            // prefix below also changes it in place.
            if (remoteid != "")
            {
                comment.itemid = remoteid;
                commentFilename = comment.itemid + ".comments.json";
            }
            else
            {
                commentFilename = comment.itemid + ".comments.json";
            }

            comment.from = "u." + currentUser;

            Comment[] commentsArray;
            try
            {
                // Get our base file
                commentStorageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(commentFilename);

                // Bad JSON reads as an empty array here, so a damaged file is replaced by an array
                // holding only the new comment.
                commentsArray = await this.getCommentsForArticlesFromLocal(comment.itemid);

                if (commentsArray == null)
                {
                    commentsArray = new Comment[0];
                }

                int totalNumOfComments = commentsArray.Length;
                // Appends by growing the array by one: three stored comments become four, with the
                // new one at index 3.
                Array.Resize(ref commentsArray, totalNumOfComments + 1);
                commentsArray[totalNumOfComments] = comment;
            }
            catch
            {
                // Reached mainly when the file does not exist; the new file holds only this
                // comment.
                commentStorageFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(commentFilename, CreationCollisionOption.ReplaceExisting);
                commentsArray = new Comment[1];
                commentsArray[0] = comment;
            }

            string text = JsonConvert.SerializeObject(commentsArray, SimpleNewsDataModel._serializerSettings);
            await FileIO.WriteTextAsync(commentStorageFile, text);

            // Returns the exact JSON written to the file.
            return text;
        }

        public async Task deleteComment(Comment comment)
        {
            StorageFile commentStorageFile;
            Comment[] commentsArray;

            String commentFilename = comment.itemid + ".comments.json";
            
            try
            {
                // Get our base file
                commentStorageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(commentFilename);
                commentsArray = await this.getCommentsForArticlesFromLocal(comment.itemid);
                Comment[] newCommentArray = new Comment[0];
                if (commentsArray == null)
                {
                    commentsArray = new Comment[0];
                }

                int totalNumOfComments = commentsArray.Length;
                int countOf = 0;
                // Keeps, in order, every comment whose sourceURL differs, growing the result by
                // one for each comment kept. Failures, including a missing file, are swallowed and
                // nothing is written.
                for (int i = 0; i < totalNumOfComments; i++)
                {
                    Comment c = commentsArray[i];
                    if (c.sourceURL != comment.sourceURL)
                    {
                        countOf++;
                        Array.Resize(ref newCommentArray, countOf);
                        newCommentArray[countOf - 1] = c;
                    }
                }

                string text = JsonConvert.SerializeObject(newCommentArray, SimpleNewsDataModel._serializerSettings);
                await FileIO.WriteTextAsync(commentStorageFile, text);
            }
            catch
            {
            }
        }
    }
}
