/*
 * Maps the action-button type identifiers defined here to localized labels by looking up a string
 * key in ClientStrings for each type. A type with no case gets null.
 */
using Fenvodex.Strings;

namespace Fenvodex.Views
{
    public class ActionButtonTypes
    {
        public const string Like = "like";
        public const string Share = "winshare";
        public const string Comment = "comment";
        public const string Flip = "flip";
        public const string Report = "flag_inappropriate";
        public const string ViewOnWeb = "view_on_web_popover";
        public const string RemoveArticle = "remove_article";
        public const string PromoteToCover = "promote_to_cover";

        /// <summary>
        /// Switches on the constant identifiers, and the lookup key often differs from the
        /// identifier: RemoveArticle ("remove_article") reads "action_sheet_remove" and Flip reads
        /// "share_flip_into". A null or unrecognized type matches no case and falls through.
        /// </summary>
        public static string GetLabel(string type)
        {
            switch (type)
            {
                case Like:
                    return ClientStrings.Instance.Get("social_action_like");
                case Comment:
                    return ClientStrings.Instance.Get("social_action_comment");
                case Flip:
                    return ClientStrings.Instance.Get("share_flip_into");
                case Share:
                    return ClientStrings.Instance.Get("social_action_share");
                case Report:
                    return ClientStrings.Instance.Get("flag_inappropriate");
                case ViewOnWeb:
                    return ClientStrings.Instance.Get("view_on_web_popover");
                case RemoveArticle:
                    return ClientStrings.Instance.Get("action_sheet_remove");
                case PromoteToCover:
                    return ClientStrings.Instance.Get("action_sheet_promote_to_cover");
            }
            // Callers get null, not an empty label, for any type outside the eight constants.
            return null;
        }
    }
}
