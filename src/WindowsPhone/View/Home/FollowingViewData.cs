/*
 * Describes the pages of the following view and how each one is rendered. A page holds a type, and
 * its title is a localized string chosen by that type. The template selector maps the same type to
 * one of its data templates, falling back to BlankTemplate.
 */
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.HomeFeed
{
    public class FollowingViewPage : BaseModel
    {
        public enum PageType
        {
            All,
            People,
            Topics,
            Accounts,
        }

        PageType _type;
        public PageType Type
        {
            get { return _type; }
            set
            {
                // Notifies only on a real change, and notifies Title rather than Type, because the
                // title is computed from _type.
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        public string Title
        {
            get
            {
                switch (_type)
                {
                    case PageType.All: return ClientStrings.Instance.Get("all_tiles");
                    case PageType.People: return ClientStrings.Instance.Get("toc_people");
                    case PageType.Topics: return ClientStrings.Instance.Get("toc_topics");
                    case PageType.Accounts: return ClientStrings.Instance.Get("toc_accounts");
                    // Any value outside the four listed cases gives a null title.
                    default: return null;
                }
            }
        }
    }

    public class FollowingViewPageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate AllPageTemplate { get; set; }
        public DataTemplate PeoplePageTemplate { get; set; }
        public DataTemplate TopicsPageTemplate { get; set; }
        public DataTemplate AccountsPageTemplate { get; set; }

        /// <summary>
        /// Data that is not a FollowingViewPage, or a page with an unlisted type, gets
        /// BlankTemplate. Any template property left unset is returned as null.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            var item = data as FollowingViewPage;
            if (item == null)
                return BlankTemplate;
            if (item.Type == FollowingViewPage.PageType.All)
                return AllPageTemplate;
            else if (item.Type == FollowingViewPage.PageType.People)
                return PeoplePageTemplate;
            else if (item.Type == FollowingViewPage.PageType.Topics)
                return TopicsPageTemplate;
            else if (item.Type == FollowingViewPage.PageType.Accounts)
                return AccountsPageTemplate;
            return BlankTemplate;
        }
    }
}
