/*
 * Shows a selectable list of first-launch topics and requires at least four picks before the Next
 * button moves on to sign-up with the selected tiles. The tile list is built from
 * FirstLaunchSections, either when the page loads or when that source raises Done. Service
 * sections and the picks image are skipped. Each selection change refreshes the header text and
 * the Next button. Selected remote IDs are written to page state in SaveState, read back in
 * LoadState, and applied as selections when the tiles are built. Usage events mark entry and exit,
 * and the exit event reports whether Next was pressed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Fenvodex.Common;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Strings;
using Fenvodex.Views.HomeFeed;
using Fenvodex.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.ViewManagement;
using Fenvodex.Models;
using Fenvodex.Static;
using System.Threading.Tasks;
using Fenvodex.Services;

namespace Fenvodex.Views
{
    public sealed partial class CategoryPickerPage : BasePage
    {
        /// <summary>
        /// Threshold that enables Next and drives the header text; for example, with one tile
        /// selected, "picker_more_topics" is formatted with 4 - 1 = 3.
        /// </summary>
        private const int kMinFollowedCategoryCount = 4;
        private const string kPageStateSelectedCategories = "SelectedCategories";
        /// <summary>
        /// Remote IDs of selected tiles; rebuilt in SaveState or replaced by the stored list in
        /// LoadState, and consulted only while tiles are being built.
        /// </summary>
        private List<string> _cachedSelectedCategories;
        /// <summary>
        /// Reset to false on each navigation to this page and set true only by Next, so the exit
        /// event tells whether the user advanced.
        /// </summary>
        private bool _selectSuccess;

        public ObservableCollection<CategoryPickerTile> Categories { get; set; }

        public CategoryPickerPage()
        {
            Categories = new ObservableCollection<CategoryPickerTile>();
            _cachedSelectedCategories = new List<string>();
            this.InitializeComponent();
            this.Loaded += CategoryPickerPage_Loaded;
            this.Unloaded += CategoryPickerPage_Unloaded;
            this.NavigationHelper.LoadState += NavigationHelper_LoadState;
            this.NavigationHelper.SaveState += NavigationHelper_SaveState;
        }

        private void CategoryPickerPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed only while the page is loaded, so section data that arrives late still
            // builds the tiles, and the handler is removed on Unloaded.
            FirstLaunchSections.Instance.Done += Instance_Done;
            UpdateCategories();
        }

        private void CategoryPickerPage_Unloaded(object sender, RoutedEventArgs e)
        {
            FirstLaunchSections.Instance.Done -= Instance_Done;
        }

        private void Instance_Done(object sender, StaticJsonFileEventArgs<FirstLaunchModel> e)
        {
            UpdateCategories();
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            _selectSuccess = false;
            await Usage.Instance.EmitFirstLaunchEnter("category_selector", "new_user");
        }

        protected override async Task OnNavigatedFromInternalAsync(NavigationEventArgs e)
        {
            await Usage.Instance.EmitFirstLaunchExit("category_selector", _selectSuccess, "new_user", "fenvodex", Categories.Count, CategoryList.SelectedItems.Count);
        }

        private void UpdatePageTitle()
        {
            // Three header cases: the minimum is reached, some tiles are selected and a remaining
            // count is shown, or none are selected and the full minimum is shown.
            if (CategoryList != null && CategoryList.SelectedItems != null && CategoryList.SelectedItems.Count >= kMinFollowedCategoryCount)
            {
                HeaderText.Text = ClientStrings.Instance.Get("first_launch_great_picks");
            }
            else if (CategoryList != null && CategoryList.SelectedItems != null && CategoryList.SelectedItems.Count > 0)
            {
                HeaderText.Text = String.Format(ClientStrings.Instance.Get("picker_more_topics"), kMinFollowedCategoryCount - CategoryList.SelectedItems.Count);
            }
            else
            {
                HeaderText.Text = String.Format(ClientStrings.Instance.Get("first_launch_follow_n_more_topics"), kMinFollowedCategoryCount);
            }
            NextButton.IsEnabled = CategoryList.SelectedItems.Count >= kMinFollowedCategoryCount;
        }

        private void UpdateCategories()
        {
            // Tiles are built only while the list is empty; later calls, such as Done firing after
            // Loaded, just refresh the title and keep the existing tiles.
            if (Categories.Count == 0)
            {
                UpdateCategoriesInternal();
            }
            UpdatePageTitle();
        }

        private void UpdateCategoriesInternal()
        {
            IList<FirstLaunchSection> allSections = FirstLaunchSections.Instance.SectionsToChooseFrom;
            // With no section data yet, the list stays empty so a later Done event can fill it.
            if (allSections == null || allSections.Count == 0)
            {
                Utils.Logger.Warn("Can't update topics since no sections exist.");
                return;
            }

            Categories.Clear();
            foreach (FirstLaunchSection section in allSections)
            {
                // Sections that carry a service, and the section using the picks image, are not
                // offered as topics.
                bool isService = !String.IsNullOrEmpty(section.service);
                bool isFenvodexPicks = String.Equals(section.selectedPhotoImageName, "cat-fenvodex-picks.jpg");
                if (isService || isFenvodexPicks)
                {
                    continue;
                }
                // The image comes from the app package Assets folder by file name; a section with
                // an empty image name gets no image.
                CategoryPickerTile tile = new CategoryPickerTile()
                {
                    DisplayTitle = section.title,
                    DisplayImageUri = !String.IsNullOrEmpty(section.selectedPhotoImageName) ? Utils.ConvertUtils.UriFromString(String.Format("ms-appx:///Assets/{0}", section.selectedPhotoImageName)) : null,
                    RemoteID = section.remoteid,
                    Service = section.service,
                    ImageURL = section.imageURL,
                    Title = section.title
                };
                Categories.Add(tile);
            }

            // Saved selections are reapplied only after every tile is added, matching each tile's
            // RemoteID against the cached IDs.
            foreach (CategoryPickerTile category in Categories)
            {
                if (_cachedSelectedCategories.IndexOf(category.RemoteID) != -1)
                {
                    CategoryList.SelectedItems.Add(category);
                }
            }
        }

        private void CategoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.UpdatePageTitle();
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.CategoryList.Focus(FocusState.Unfocused);
            _selectSuccess = true;
            // The selected tiles themselves are passed as the navigation parameter to the sign-up
            // page.
            App.NavigateToPageIfNeeded(typeof(SignUpPage), this.CategoryList.SelectedItems);
        }

        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // The cache is rebuilt from the current selection so the saved state matches what is
            // selected when leaving.
            _cachedSelectedCategories.Clear();
            foreach(CategoryPickerTile category in CategoryList.SelectedItems)
            {
                _cachedSelectedCategories.Add(category.RemoteID);
            }
            e.PageState.Add(kPageStateSelectedCategories, _cachedSelectedCategories);
        }

        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            if (e.PageState != null && e.PageState.ContainsKey(kPageStateSelectedCategories))
            {
                // Replaces the cache with the stored list; the cast relies on the value being the
                // List<string> written by SaveState.
                _cachedSelectedCategories = (List<string>)e.PageState[kPageStateSelectedCategories];
            }
        }
    }
}
