/*
 * Builds a single shared flyout that either creates a magazine or edits one, depending on whether
 * pendingEditedMagazine is set. On Expanding it refills the categories from the content guide
 * sections, fills the fields from the edited magazine or clears them, and leaves the busy state.
 * Done sends an edit or a create request and keeps the inputs locked through SetRequestState while
 * it is awaited. On success the flyout collapses, and on failure it shows an error dialog.
 * Collapsing discards the instance, so the next Instance read builds a fresh flyout with no edited
 * magazine.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Views
{
    /// <summary>
    /// Flyout that creates a magazine, or edits one of the user's magazines (see UpdateEditedMagazine).
    /// </summary>
    public sealed partial class PhoneCreateFlyout : PhoneFlyout
    {
        /// <summary>
        /// Null until Instance is first read, and null again after each ResetInstance.
        /// </summary>
        private static PhoneCreateFlyout _instance;
        public static PhoneCreateFlyout Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PhoneCreateFlyout(false);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns false without building a flyout, so callers can ask before any instance exists.
        /// </summary>
        public static bool IsInstanceExpandedOnAncestor(FrameworkElement ancestor)
        {
            if (_instance == null)
            {
                return false;
            }
            return _instance.IsExpandedOnAncestor(ancestor);
        }

        public static void ResetInstance()
        {
            if (_instance != null)
            {
                // The flyout is detached from its parent before the reference is dropped and
                // App.ForceGC runs.
                _instance.RemoveFromParent();
            }
            _instance = null;
            App.ForceGC();
        }

        /// <summary>
        /// The magazine being edited; null when the flyout creates a new magazine.
        /// </summary>
        public Magazine pendingEditedMagazine { get; set; }

        /// <summary>
        /// The categories a magazine can be filed under.
        /// </summary>
        public ObservableCollection<PhoneFlyoutMagazineCategory> CategoryList { get; set; }

        /// <summary>
        /// True only while an edit or create request is awaited. DoneButton_Click checks it so a
        /// second tap cannot start another request, and TitleBox_TextChanged checks it so typing
        /// cannot re-enable Done.
        /// </summary>
        private bool requestInProgress = false;

        private PhoneCreateFlyout(bool respectVisibleBounds)
        {
            CategoryList = new ObservableCollection<PhoneFlyoutMagazineCategory>();
            RespectVisibleBounds = respectVisibleBounds;
            InitializeComponent();
            DoneButton.Content = ClientStrings.Instance.Get("ok_button");
            CancelButton.Content = ClientStrings.Instance.Get("cancel_button");
            Expanding += PhoneCreateFlyout_Expanding;
            Collapsed += PhoneCreateFlyout_Collapsed;
        }

        /// <summary>
        /// Switches the flyout to editing the given magazine.
        /// </summary>
        public void UpdateEditedMagazine(Magazine magazine)
        {
            pendingEditedMagazine = magazine;
            // On a fresh instance CategoryList is still empty at this point, so the category stays
            // unselected until Expanding runs UpdateFields again after filling the list.
            UpdateFields();
        }

        private void PhoneCreateFlyout_Expanding(object sender, EventArgs e)
        {
            // Categories must be filled before UpdateFields, which finds the edited magazine's
            // category by its index in CategoryList.
            UpdateCategories();
            UpdateFields();
            SetRequestState(false);
        }

        private void PhoneCreateFlyout_Collapsed(object sender, EventArgs e)
        {
            // Each collapse throws the instance away, so pendingEditedMagazine and the typed text
            // do not carry over to the next Instance.
            ResetInstance();
        }

        private void UpdateCategories()
        {
            // The list is rebuilt on every expand. Sections whose groupid or title is null or
            // empty are skipped, so a category's index need not equal its section's index.
            CategoryList.Clear();
            var groups = ContentGuide.Instance.Sections;
            if (groups != null)
            {
                foreach (var group in groups)
                {
                    if (!string.IsNullOrEmpty(group.groupid) && !string.IsNullOrEmpty(group.title))
                    {
                        CategoryList.Add(new PhoneFlyoutMagazineCategory
                        {
                            TextTitle = group.title,
                            Value = group.groupid
                        });
                    }
                }
            }
        }

        private void UpdateFields()
        {
            var magazine = pendingEditedMagazine;
            if (magazine != null)
            {
                HeaderText.Text = magazine.title ?? string.Empty;
                TitleBox.Text = magazine.title ?? string.Empty;
                DescriptionBox.Text = magazine.description ?? string.Empty;
                // Only the exact value "private" checks the box. Any other value, null included,
                // shows the magazine as public.
                PrivateCheckBox.IsChecked = string.Equals(magazine.magazineVisibility, "private");
                PrivateCheckBox.IsEnabled = magazine.magazineCanChangeVisibility;
                // The index is reset before the search so that an unmatched category leaves
                // nothing selected. For example, magazineCategory "x" against values "a" and "b"
                // ends with index -1.
                CategoryBox.SelectedIndex = -1;
                for (int i = 0; i < CategoryList.Count; ++i)
                {
                    if (string.Equals(CategoryList[i].Value, magazine.magazineCategory))
                    {
                        CategoryBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                HeaderText.Text = ClientStrings.Instance.Get("CREATE_MAGAZINE_LIGHTBOX_TITLE");
                TitleBox.Text = string.Empty;
                DescriptionBox.Text = string.Empty;
                PrivateCheckBox.IsChecked = false;
                PrivateCheckBox.IsEnabled = true;
                CategoryBox.SelectedIndex = -1;
            }
            // Done starts disabled when the title is blank; for example, a magazine with a null
            // title opens with Done off.
            DoneButton.IsEnabled = !string.IsNullOrWhiteSpace(TitleBox.Text);
        }

        private void SetRequestState(bool inProgress)
        {
            requestInProgress = inProgress;
            // PrivateCheckBox is not in this chain, so its enabled state stays as UpdateFields set
            // it.
            TitleBox.IsEnabled = DescriptionBox.IsEnabled = CategoryBox.IsEnabled = CancelButton.IsEnabled = !inProgress;
            // Done is re-checked against the title so that leaving the busy state does not enable
            // it for an empty title.
            DoneButton.IsEnabled = !inProgress && !string.IsNullOrWhiteSpace(TitleBox.Text);
            LoadingProgressRing.IsActive = inProgress;
            LoadingProgressRing.Visibility = inProgress ? Visibility.Visible : Visibility.Collapsed;
        }

        private void TitleBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            DoneButton.IsEnabled = !requestInProgress && !string.IsNullOrWhiteSpace(TitleBox.Text);
        }

        private async void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            // The trimmed title is what gets sent. A title of only spaces trims to empty and
            // returns here.
            var title = TitleBox.Text.Trim();
            if (requestInProgress || string.IsNullOrEmpty(title))
            {
                return;
            }

            var description = DescriptionBox.Text;
            // Public unless the box is definitely checked; an unchecked or indeterminate (null)
            // box both give true.
            var isPublic = PrivateCheckBox.IsChecked != true;
            var selectedCategory = CategoryBox.SelectedItem as PhoneFlyoutMagazineCategory;
            var magazine = pendingEditedMagazine;

            SetRequestState(true);
            if (magazine != null)
            {
                // With no category picked, the magazine keeps its stored category, and a null one
                // is sent as an empty string.
                var category = selectedCategory != null ? selectedCategory.Value : magazine.magazineCategory;
                JToken response = await Flap.EditMagazine(magazine.magazineTarget, title, description, category ?? string.Empty, isPublic);
                if (Response.IsSuccess(response))
                {
                    var section = Section.Get(magazine.remoteid);
                    if (section != null)
                    {
                        // Only a section that Section.Get already finds is flagged for refresh;
                        // none is created here.
                        section.FeedFetcher.NeedsRefresh = true;
                    }
                    // Magazines are reloaded before the busy state clears and the flyout
                    // collapses.
                    await User.Current.LoadMagazines();
                    SetRequestState(false);
                    Collapse();
                }
                else
                {
                    SetRequestState(false);
                    // Passes the response's "errormessage" field when present; otherwise null,
                    // which ShowFailure replaces with the generic header.
                    ShowFailure(response != null && response["errormessage"] != null ? response["errormessage"].ToString() : null);
                }
            }
            else
            {
                var category = selectedCategory != null ? selectedCategory.Value : string.Empty;
                CreateMagazineResponse response = await User.Current.CreateMagazine(title, description, category, isPublic);
                // In the create path the busy state clears before the result is checked, so the
                // inputs come back on success and failure alike.
                SetRequestState(false);
                if (Response.IsSuccess(response))
                {
                    Collapse();
                }
                else
                {
                    ShowFailure(response != null ? response.msg : null);
                }
            }
        }

        private void ShowFailure(string message)
        {
            // A null or empty message falls back to the general error header.
            if (string.IsNullOrEmpty(message))
            {
                message = ClientStrings.Instance.Get("error_general_header");
            }
            var messageDialog = new MessageDialog(message, ClientStrings.Instance.Get("error"));
            messageDialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
            DialogManager.Show(messageDialog);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Collapse();
        }
    }
}
