/*
 * Holds the JSON-shaped result types returned by server calls and an event-args class that reports
 * the outcome of an inappropriate-content report. Every response type derives from Response, which
 * carries nullable success, code and time fields and two static IsSuccess checks that callers can
 * apply to a typed object or to a raw JToken.
 */
using System;
using Fenvodex.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Fenvodex.Data
{
    public class InappropriateContentReportedEventArgs : EventArgs {
        public bool IsServerRequestSuccessful { get; set; }
        public Item Item { get; set; }
        public Section Section { get; set; }
    }


    public class Response
    {
        public const int kFLTooManyMagazines = 1106;
        public const int kFLNeedToConfirmEmail = 1109;

        public bool? success { get; set; }
        public int? code { get; set; }
        public int? time { get; set; }

        /// <summary>
        /// Returns true only when success is explicitly true; a null response or an unset success
        /// counts as failure.
        /// </summary>
        public static bool IsSuccess(Response response)
        {
            if (response != null && response.success != null)
            {
                return (bool)response.success;
            }
            return false;
        }

        /// <summary>
        /// A token without a "success" key yields null, which the nullable cast and ?? turn into
        /// false.
        /// </summary>
        public static bool IsSuccess(Newtonsoft.Json.Linq.JToken response)
        {
            return response != null && ((bool?)response["success"] ?? false);
        }
    }

    public class UpdateFeedResponse : Response
    {
        public Item[] stream { get; set; }
    }

    public class CommentaryResponse : Response
    {
        public Commentary[] items { get; set; }
    }

    public class UserInfoResposne : Response
    {
        public UserInfo userInfo { get; set; }
    }

    public class SectionCoverResponse : Response
    {
        public Dictionary<string, Image> result { get; set; }
    }

    public class FollowsResponse : Response
    {
        public List<Follow> items { get; set; }
        public string pageKey { get; set; }
    }

    public class SectionListResponse : Response
    {
        public List<Section> results { get; set; }
    }
    public class SearchResponse : Response
    {
        public List<SearchResultCategory> stream { get; set; }
    }

    public class MagazineResponse : Response
    {
        public List<Magazine> magazines { get; set; }
    }

    public class CreateMagazineResponse : Response
    {
        public string target { get; set; }
        public Magazine magazine { get; set; }
        /// <summary>
        /// Unlike the nullable base code, this non-nullable int reads 0 when absent.
        /// </summary>
        public int errorcode { get; set; }
        public string msg { get; set; }
    }
}
