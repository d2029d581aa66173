namespace Fenvodex.Views.HomeFeed
{
    using Fenvodex.Models;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml;
    using System;

    /// <summary>
    /// Carries the tab bar's new index and the page item at that index; NotificationView raises it
    /// when its tab bar selection changes.
    /// </summary>
    public class TabBarSelectionChangedEventArgs : EventArgs
    {
        public int SelectedIndex;
        public Object SelectedItem;

        public TabBarSelectionChangedEventArgs(int selectedIndex, object selectedItem)
        {
            SelectedIndex = selectedIndex;
            SelectedItem = selectedItem;
        }
    }

    /// <summary>
    /// Main pivot on the home feed page.
    /// </summary>
    public class HomePagePivot : BaseModel
    {
        public enum PageType
        {
            CoverStories,
            Following,
            Search,
            Notifications,
            Profile
        }

        private PageType _type;
        public PageType Type
        {
            get { return _type; }
            set
            {
                // Only "TabBarImageUri" is announced, because the image is computed from _type and
                // has no field of its own.
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged("TabBarImageUri");
                }
            }
        }

        /// <summary>
        /// Each PageType maps to one packaged image. A value outside the enum gives null.
        /// </summary>
        public Uri TabBarImageUri
        {
            get
            {
                switch (_type)
                {
                    case HomePagePivot.PageType.CoverStories:
                        return new Uri("ms-appx:///Assets/tabbar_home.png");
                    case HomePagePivot.PageType.Following:
                        return new Uri("ms-appx:///Assets/tabbar_following.png");
                    case HomePagePivot.PageType.Search:
                        return new Uri("ms-appx:///Assets/tabbar_search.png");
                    case HomePagePivot.PageType.Notifications:
                        return new Uri("ms-appx:///Assets/tabbar_notifications.png");
                    case HomePagePivot.PageType.Profile:
                        return new Uri("ms-appx:///Assets/tabbar_profile.png");
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// NotificationView reads this once, when it first fills its pages, so that its inner tab
        /// bar opens on this index.
        /// </summary>
        public int SecondaryPivotSelectedIndex { get; set; }
    }

    /// <summary>
    /// Template Selector for <see cref="HomePagePivot"/>.  Uses the Type property to decide
    /// which view to load for each item in the pivot.
    /// </summary>
    public class HomePagePivotTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate CoverStoriesPageTemplate { get; set; }
        public DataTemplate FollowingPageTemplate { get; set; }
        public DataTemplate SearchPageTemplate { get; set; }
        public DataTemplate NotificationsPageTemplate { get; set; }
        public DataTemplate ProfilePageTemplate { get; set; }

        /// <summary>
        /// Any item that is not a HomePagePivot, and any Type without a case, gets BlankTemplate. A
        /// template property not set in XAML returns null.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            HomePagePivot page = data as HomePagePivot;
            if (page == null)
                return BlankTemplate;

            if (page.Type == HomePagePivot.PageType.CoverStories)
                return CoverStoriesPageTemplate;
            if (page.Type == HomePagePivot.PageType.Following)
                return FollowingPageTemplate;
            if (page.Type == HomePagePivot.PageType.Search)
                return SearchPageTemplate;
            if (page.Type == HomePagePivot.PageType.Notifications)
                return NotificationsPageTemplate;
            if (page.Type == HomePagePivot.PageType.Profile)
                return ProfilePageTemplate;

            return BlankTemplate;
        }
    }
}
