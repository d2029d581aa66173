/*
 * Runs a phone search flyout, kept as one lazily created shared instance, with two parts: a grid
 * of tiles built from the content guide's topics group, and a search box that shows a results list
 * after a typing delay. The instance is thrown away whenever it collapses or the current user
 * changes, so the next Instance access builds a fresh one. Typing sets activeSearchQuery and a
 * cancellation source, waits, then calls DoSearch, which stores a JSON array in
 * searchResultsResponse. UpdateSearchResults then turns that array into PhoneSearchResult rows.
 * Tapping a tile or a result either opens the native section page or collapses and routes the web
 * app.
 */
#region References

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Fenvodex.Models;
using User = Fenvodex.Models.User;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;

#endregion

namespace Fenvodex.Views
{
    public sealed partial class PhoneSearchFlyout : PhoneFlyout
    {
        /// <summary>
        /// Upper bound on rows built from the response in UpdateSearchResults; the query row
        /// inserted at the top comes on top of this, so the list can hold 41 rows.
        /// </summary>
        private const int kMaxSearchResults = 40;
        /// <summary>
        /// groupid of the only content guide group that UpdateSearchFlyout-style tiles are built
        /// from; all other groups are ignored.
        /// </summary>
        private const string kContentGuideTopicsGroupIdentifier = "simplifiedui";
        /// <summary>
        /// remoteid of a section inside the topics group that is excluded from the tile grid.
        /// </summary>
        private const string kContentGuideTopicRemoteIdentifier = "synthetic/fullContentGuide";

        private static PhoneSearchFlyout _instance;
        /// <summary>
        /// Creates the flyout on first access with respectVisibleBounds false; after ResetInstance
        /// the next access builds a new one.
        /// </summary>
        public static PhoneSearchFlyout Instance { get { return _instance ?? (_instance = new PhoneSearchFlyout(false)); }}

        /// <summary>
        /// Reports false without creating the instance, so asking does not build a flyout as a side
        /// effect.
        /// </summary>
        public static bool IsInstanceExpandedOnAncestor(FrameworkElement ancestor)
        {
            if (_instance == null) return false;
            return _instance.IsExpandedOnAncestor(ancestor);
        }

        public static void ResetInstance()
        {
            // Detaches the old flyout from its parent before dropping the reference, so a
            // discarded instance is not left in the visual tree.
            if (_instance != null) _instance.RemoveFromParent(null);
            _instance = null;
            App.ForceGC();
        }

        /// <summary>
        /// The static constructor subscribes once per process, so a user change discards whatever
        /// instance exists at that time.
        /// </summary>
        static PhoneSearchFlyout ()
        {
            User.Current.UserChanged += Current_UserChanged;
        }

        private static void Current_UserChanged(object sender, EventArgs args)
        {
            ResetInstance();
        }

        public ObservableCollection<PhoneFlyoutTile> GridItems { get; set; }
        public ObservableCollection<PhoneSearchResult> SearchResultsModels { get; set; }
        private string activeSearchQuery;
        private JArray searchResultsResponse;
        private CancellationTokenSource activeSearchCancellation;

        /// <summary>
        /// Private so that Instance is the only way to obtain a flyout; the collections are created
        /// before InitializeComponent so XAML bindings find them non-null.
        /// </summary>
        private PhoneSearchFlyout(bool respectVisibleBounds)
        {
            GridItems = new ObservableCollection<PhoneFlyoutTile>();
            SearchResultsModels = new ObservableCollection<PhoneSearchResult>();
            RespectVisibleBounds = respectVisibleBounds;
            InitializeComponent();
            AfterLoaded += PhoneSearchFlyout_AfterLoaded;
            Unloaded += PhoneSearchFlyout_Unloaded;
            Expanding += PhoneSearchFlyout_Expanding;
            Collapsed += PhoneSearchFlyout_Collapsed;
        }

        private void PhoneSearchFlyout_AfterLoaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on load and removed on unload, so a flyout that has left the tree no
            // longer rebuilds its tiles when the content guide finishes loading.
            ContentGuide.Instance.Done += Instance_Done;
            UpdateContentGuide();
        }

        private void PhoneSearchFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            ContentGuide.Instance.Done -= Instance_Done;
        }

        private void PhoneSearchFlyout_Expanding(object sender, EventArgs e)
        {
            // Assigning the same object again would not refresh bindings, so clearing it first
            // forces every binding to re-read the flyout on each expansion.
            DataContext = null;
            DataContext = this;
        }

        private void PhoneSearchFlyout_Collapsed(object sender, EventArgs e)
        {
            // Each collapse discards this flyout entirely, so state such as the search text and
            // results does not survive to the next expansion.
            ResetInstance();
        }

        private void Instance_Done(object sender, StaticJsonFileEventArgs<ContentGuideModel> e)
        {
            UpdateContentGuide();
        }

        public void InvalidateContentGuide()
        {
            // Clears the tiles only; they are rebuilt on the next content guide Done event or the
            // next load.
            GridItems.Clear();
        }

        private void UpdateContentGuide()
        {
            IList<ContentGuideSectionGroup> sections = ContentGuide.Instance.Sections;
            // With no sections the existing tiles are kept rather than cleared, so a failed or
            // empty guide leaves the previous grid visible.
            if (sections == null || sections.Count == 0)
            {
                Logger.Warn("Can't update PhoneSearchFlyout since no content guide sections exist.");
                return;
            }

            // Clearing before rebuilding keeps repeated Done events from adding duplicate tiles.
            GridItems.Clear();

            // Respond to changed content guide file
            foreach (ContentGuideSectionGroup category in sections)
            {
                // A per-category guard, so one malformed group is logged and skipped while the
                // others still produce tiles.
                try
                {
                    // Start with a variable to print out this category in debug messages if an exception occurs
                    // ReSharper disable once UnusedVariable
                    string description = category.description;

                    string categoryId = category.groupid;
                    IList<ContentGuideSection> categorySections = category.sections;
                    // Ordinal comparison; a group whose groupid differs in case from the constant
                    // produces no tiles.
                    bool isTopicSection = string.Equals(categoryId, kContentGuideTopicsGroupIdentifier);
                    if (categorySections != null)
                    {
                        if (isTopicSection)
                        {
                            foreach (ContentGuideSection section in categorySections)
                            {
                                // A per-section guard, so a section that throws while its tile is
                                // built is skipped and the rest of the group still loads.
                                try
                                {
                                    object remoteid = section.remoteid;
                                    // Sections with no remoteid cannot be routed, so they are
                                    // skipped together with the excluded synthetic entry.
                                    if (remoteid == null || string.Equals(remoteid.ToString(), kContentGuideTopicRemoteIdentifier))
                                        continue;
                                    GridItems.Add(new PhoneFlyoutTile
                                    {
                                        Size = isTopicSection ? PhoneFlyoutTile.Sizes.Large : PhoneFlyoutTile.Sizes.Small,
                                        BackgroundColor = PhoneFlyoutTile.DefaultBackgroundColor,
                                        BackgroundImage = ConvertUtils.UriFromString(section.brick != null && !string.IsNullOrEmpty(section.brick.imageURL) ? 
                                                                                    section.brick.imageURL : section.imageURL),
                                        TextTitle = section.title,
                                        NavigateRoute = WebApp.GetAppPathForSectionId(remoteid.ToString()),
                                        SectionID = remoteid.ToString(),
                                    });
                                }
                                catch (Exception ex)
                                {
                                    Logger.Warn("Skipping PhoneSearchFlyout content guide tile {0} due to exception: {1}", section, ex);
                                }    
                            } 
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Skipping PhoneSearchFlyout content guide category to exception: {0}", ex);
                }
            }
        }

        private void Tile_Clicked(object sender, ItemClickEventArgs e)
        {
            var tileModel = e.ClickedItem as PhoneFlyoutTile;

            if (tileModel != null)
            {
                // The native section page is used only when the tile has a SectionID and the
                // setting is on; otherwise the web route is used, and a tile with neither does
                // nothing.
                if (!String.IsNullOrEmpty(tileModel.SectionID) && LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
                {
                    Collapse(450);
                    App.NavigateToSectionPageIfNeeded(tileModel.SectionID, false);
                }
                else if (!String.IsNullOrEmpty(tileModel.NavigateRoute))
                {
                    CollapseAndNavigateWebApp(tileModel.NavigateRoute, null);
                }
            }
        }

        /// <summary>
        /// Debounces typing: each change that differs from the pending query cancels the previous
        /// token, records the new query and waits 750 ms. A wait only continues if its query is
        /// still the active one. Example: typing "ca" then "cat" within the delay makes the "ca"
        /// handler find "cat" active after waking, so it only logs, and only the "cat" handler
        /// searches.
        /// </summary>
        private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Update our query
            var query = SearchBox.Text;
            
            // Update visibility of the results
            var isQueryBlank = String.IsNullOrWhiteSpace(query);
            var hasChangedQuery = !string.Equals(query, activeSearchQuery);
            var hadActiveQuery = !String.IsNullOrEmpty(activeSearchQuery);
            
            // Runs on every change, including blank text, so the clear button and results list
            // follow each keystroke even when no search starts.
            UpdateSearchVisibility();

            // Blank text starts no request, and text equal to the pending query (for example
            // retyping the same letters) does not restart the delay.
            if (!isQueryBlank && hasChangedQuery)
            {
                // cancel previous search request if needed
                if (activeSearchCancellation != null)
                    activeSearchCancellation.Cancel();
                activeSearchQuery = query;
                
                // create our cancellation token for the request, so that we can cancel the request if the
                // query changes while we're waiting for our typing delay to expire
                var cancellationToken = new CancellationTokenSource();
                activeSearchCancellation = cancellationToken;
                
                 // if this is the first character typed, set the UI into searching mode
                if (!hadActiveQuery)
                    UpdateSearchResults();
                
                // Wait for our typing delay
                await Task.Delay(750);
                
                // If there was no change to the query string while waiting, invoke the search request                
                if (String.Equals(query, activeSearchQuery))
                {
                    try
                    {
                        Logger.Debug("Issuing search request for query {0}", query);
                        // The token is passed only to DoSearch; the delay itself is not
                        // cancellable, so a superseded handler still wakes and is stopped by the
                        // query comparison.
                        DoSearch(query, cancellationToken.Token);
                        Logger.Debug("Search request finished for query {0}", query);
                        // Clearing the pending query switches UpdateSearchResults from the spinner
                        // to the results, and makes the next keystroke count as the first again.
                        activeSearchQuery = null;
                        activeSearchCancellation = null;
                        UpdateSearchResults();
                    }
                    catch (OperationCanceledException)
                    {
                        // The search was canceled and we didn't coordinate the cancel. This is fine.
                        Logger.Debug("PhoneSearchFlyout.DoSearch received OperationCanceledException, which is ok.");
                    }
                }
                else
                {
                   Logger.Debug("Query changed from {0} to {1} during typing delay. Not issuing request.", query, activeSearchQuery);
                }
            }            
        }
        
        private void DoSearch(string query, CancellationToken cancellationToken)
        {
            try
            {
                JToken response = null;

                // Only a response carrying a "stream" token keeps an array; anything else sets the
                // stored results to null, so UpdateSearchResults shows just the query row.
                if (response != null && response["stream"] != null)
                {
                    searchResultsResponse = response["stream"] as JArray;
                }
                else
                {
                    searchResultsResponse = null;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller's catch handles it and skips the results
                // update; other exceptions are logged and leave searchResultsResponse as it was.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception caught making search request: {0}", ex);
            }
        }

        private void UpdateSearchResults()
        {
            // Clear all the things
            SearchResultsModels.Clear();

            // Set when a response row already is the topic for the typed text, which suppresses
            // the extra query row inserted at the top.
            var showingTopic = false;
            
            // If we have a valid active query, just show a spinner
            if (!string.IsNullOrEmpty(activeSearchQuery))
            {
                // Show a spinner cell
                SearchResultsModels.Add(new PhoneSearchResult()
                {
                    Title = ClientStrings.Instance.Get("searching"),
                    ShowSpinner = true,
                });
            }
            
            // Otherwise show our results
            else
            {
                if (searchResultsResponse != null)
                {
                    foreach (var section in searchResultsResponse)
                    {
                        // Respect our max search result count, since the API always returns > that # of sections
                        if (SearchResultsModels.Count >= kMaxSearchResults)
                            break;

                        // A per-row guard, so one malformed JSON entry is logged and skipped
                        // without losing the other rows.
                        try
                        {
                            // Skip if this section doesn't have a valid remote ID
                            if (section["remoteid"] == null)
                                continue;

                            // Get our image URI and update the topic icon if we're on a topic item                            
                            var sectionImageUri = ConvertUtils.UriFromString((section["imageURL"] ?? string.Empty).ToString());
                            // A row whose remoteid equals the prefix plus the current text,
                            // ignoring case, counts as the typed topic. Example: typing "Travel"
                            // matches a remoteid of "fenvodex/topic%2Ftravel", and that row gets
                            // the app logo when it has no image.
                            if (string.Equals((section["remoteid"] ?? string.Empty).ToString(), "fenvodex/topic%2F" + SearchBox.Text, StringComparison.OrdinalIgnoreCase))
                            {
                                showingTopic = true;
                                if (sectionImageUri == null)
                                    sectionImageUri = new Uri("ms-appx:///Assets/SmallLogo.png");
                            }

                            // Add a new search result for this section
                            SearchResultsModels.Add(new PhoneSearchResult()
                            {
                                Title = (section["title"] ?? string.Empty).ToString(),
                                Subtitle = (section["description"] ?? string.Empty).ToString(),
                                ImageURL = sectionImageUri,
                                NavigateRoute = WebApp.GetAppPathForSectionId(section["remoteid"].ToString()),
                                SectionID = section["remoteid"].ToString()
                            });
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn("Skipping PhoneSearchFlyout content guide tile {0} due to exception: {1}", section, ex);
                        }
                    }
                }
                            
                // Insert a search result at the top of the list for the entered query, unless we displayed a match for the top item
                if (!showingTopic)
                {
                    // The row reads SearchBox.Text at display time, not the query that was
                    // searched, and goes to index 0 so it sits above the response rows.
                    var topicRemoteId = Section.RemoteIdForSearchQuery(SearchBox.Text);                
                    SearchResultsModels.Insert(0, new PhoneSearchResult()
                    {
                        Title = SearchBox.Text,
                        Subtitle = ClientStrings.Instance.Get("quick_search_content_section_subtitle"),
                        ImageURL = new Uri("ms-appx:///Assets/SmallLogo.png"),
                        NavigateRoute = WebApp.GetAppPathForSectionId(topicRemoteId),
                        SectionID = topicRemoteId
                    });
                }
            }
        }

        private void UpdateSearchVisibility()
        {
            bool isTextBoxEmpty = String.IsNullOrWhiteSpace(SearchBox.Text);

            ClearButton.Visibility = isTextBoxEmpty ? Visibility.Collapsed : Visibility.Visible;
            // Results show only when there is non-blank text and the backdrop is visible; hiding
            // the backdrop hides the list without clearing the text.
            SearchResultsScrollViewer.Visibility = (!isTextBoxEmpty && SearchResultsBackdrop.Visibility == Visibility.Visible) ? Visibility.Visible : Visibility.Collapsed;

            bool isTextBoxFocusedOrShowingResults = (SearchResultsScrollViewer.Visibility == Visibility.Visible) || SearchBox.FocusState != FocusState.Unfocused;

            // A full one-pixel border while the box is focused or showing results, and only a
            // bottom line otherwise.
            SearchBoxBorder.BorderThickness = isTextBoxFocusedOrShowingResults ? new Thickness(1) : new Thickness(0, 0, 0, 1);
        }

        private void SearchResultsBackdrop_Click(object sender, RoutedEventArgs e)
        {
            SearchResultsBackdrop.Visibility = Visibility.Collapsed;
            UpdateSearchVisibility();
        }

        /// <summary>
        /// Wired to selection changes, so the handler reads the list's SelectedItem; routing
        /// follows the same native-page-then-web-route order as Tile_Clicked.
        /// </summary>
        private void SearchResult_Click(object sender, SelectionChangedEventArgs e)
        {
            var searchResult = SearchResultsScrollViewer.SelectedItem as PhoneSearchResult;

            if (searchResult != null)
            {
                if (!String.IsNullOrEmpty(searchResult.SectionID) && LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
                {
                    Collapse(450);
                    App.NavigateToSectionPageIfNeeded(searchResult.SectionID, false);
                }
                else if (!String.IsNullOrEmpty(searchResult.NavigateRoute))
                {
                    CollapseAndNavigateWebApp(searchResult.NavigateRoute, null);
                }
            }
        }

        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            SearchResultsBackdrop.Visibility = Visibility.Visible;
            UpdateSearchVisibility();
        }

        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // With text present the backdrop stays visible, so the results remain on screen after
            // focus moves away.
            bool isTextBoxEmpty = String.IsNullOrWhiteSpace(SearchBox.Text);

            if (isTextBoxEmpty)
            {
                SearchResultsBackdrop.Visibility = Visibility.Collapsed;
            }

            UpdateSearchVisibility();
        }

        private void Search_Click(object sender, PointerRoutedEventArgs e)
        {
            // The first tap only focuses the box; a tap while it is focused and has text submits
            // the search.
            if (SearchBox.FocusState == FocusState.Unfocused)
            {
                SearchBox.Focus(FocusState.Programmatic);
            }
            else if (!string.IsNullOrWhiteSpace(SearchBox.Text))
            {
                // User submitted their search manually
                OnUserSubmitSearch();
            }
        }

        private void Clear_Click(object sender, PointerRoutedEventArgs e)
        {
            // Marks the pointer event handled so it is not routed further up to parent handlers.
            e.Handled = true;
            SearchBox.Focus(FocusState.Programmatic);
            // Setting the text raises TextChanged with a blank query, which updates visibility but
            // starts no request.
            SearchBox.Text = string.Empty;
            UpdateSearchVisibility();
        }

        private void SearchBox_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            // Both the Search key and Enter submit, and an empty box ignores them.
            if (e.Key == VirtualKey.Search || e.Key == VirtualKey.Enter)
            {
                // Launch the search page
                var searchText = SearchBox.Text;
                if (!string.IsNullOrEmpty(searchText))
                {
                    // User submitted their search manually
                    OnUserSubmitSearch();
                }
            }
        }

        private void OnUserSubmitSearch()
        {         
            // Dismiss search results flyout
            Focus(FocusState.Programmatic);

            // Without the native section page setting, submitting only collapses the flyout and
            // navigates nowhere.
            if (LocalSettings.Instance.GetBool(LocalSettingsKey.EnableNativeSectionPage))
            {
                var sectionId = Section.RemoteIdForSearchQuery(SearchBox.Text);
                App.NavigateToSectionPageIfNeeded(sectionId, false);
            }

            Collapse(450);
        }

        private void SearchResultsScrollViewer_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // Moving the pointer over the results pulls focus off the search box; because the box
            // still has text, the backdrop and results stay visible.
            Focus(FocusState.Programmatic);
        }
    }        
}
