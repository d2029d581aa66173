using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Fenvodex.Data;
using Fenvodex.Services;

namespace Fenvodex.Models.SimpleNews.Social
{
    /// <summary>
    /// The social data of the news articles: the settings of the JSON files that the bookmark and comment
    /// stores keep, and the comments of an article as the server has them.
    /// </summary>
    public class SimpleNewsDataModel
    {
        public static JsonSerializerSettings _serializerSettings = new JsonSerializerSettings();

        public SimpleNewsDataModel()
        {

        }

        /// <summary>
        /// Fetches the comments of the article with the given remote id from its commentary on the server
        /// (its "comment" entries; likes and shares are left out).
        /// </summary>
        public async Task<Comment[]> getCommentsForArticles(string remoteid)
        {
            CommentaryResponse response = await Flap.GetCommentary(remoteid);
            List<Comment> comments = new List<Comment>();

            if (Response.IsSuccess(response) && response.items != null)
            {
                foreach (Commentary commentary in response.items)
                {
                    if (commentary == null || commentary.commentary == null)
                    {
                        continue;
                    }

                    foreach (CommentaryItem commentaryItem in commentary.commentary)
                    {
                        if (commentaryItem.type != CommentaryItem.Type.Comment)
                        {
                            continue;
                        }

                        Comment comment = new Comment();
                        comment.itemid = remoteid;
                        comment.from = "u." + commentaryItem.authorUsername;
                        comment.text = commentaryItem.text;
                        comment.avatar = commentaryItem.AuthorAvatarUri != null ? commentaryItem.AuthorAvatarUri.AbsoluteUri : null;
                        comment.dateCreatedInSeconds = commentaryItem.dateCreated ?? 0;
                        comments.Add(comment);
                    }
                }
            }

            return comments.ToArray();
        }
    }
}
