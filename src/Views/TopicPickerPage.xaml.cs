/*
 * Drives a topic-picking page, used either on first launch or to find more topics, where the user
 * selects topics from a prepared list or from search results. The page builds the prepared list
 * once from FirstLaunchTopicInfo and merges it with topics picked during search. Focus and text
 * changes on the search box switch between a static layout and a search layout through
 * UpdateLayout. Typed queries are debounced, sent through DoSearch, and the results are shown in
 * TopicListView. Selections are mirrored into _selectedTopics, which drives the title and the Next
 * button, and all three collections survive navigation through page state.
 */
using Fenvodex.Common;
using Fenvodex.Data;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Controls.Primitives;

namespace Fenvodex.Views
{
    public sealed partial class TopicPickerPage : BasePage
    {
        /// <summary>
        /// Values accepted as the navigation parameter; NextButton_Click compares _type against
        /// them to decide what Next does.
        /// </summary>
        public class Type
        {
            public const string FindMoreTopic = "FindMoreTopic";
            public const string FirstLaunch = "FirstLaunch";
        }

        /// <summary>
        /// Selections needed before a signed-out user can press Next; also the base for the "N
        /// more" count in the title.
        /// </summary>
        private const int kMinFollowedTopicCount = 5;
        private const string kPageStateStaticTopics = "StaticTopics";
        private const string kPageStateSelectedTopics = "SelectedTopics";
        private const string kPageStateSelectedTopicsFromSearch = "SelectedTopicsFromSearch";
        /// <summary>
        /// Query waiting in the debounce delay or in flight; reset to null once a search completes
        /// or the box is blanked, and UpdateSearchResults only renders while it is null or empty.
        /// </summary>
        string _activeSearchQuery = null;
        /// <summary>
        /// Cancels the previous search when a newer query or a blank box supersedes it.
        /// </summary>
        CancellationTokenSource _activeSearchCancellation = null;
        /// <summary>
        /// Last search response, or null after a failed or cancelled search, which
        /// UpdateSearchResults renders as no results.
        /// </summary>
        SearchResponse _searchResultsResponse = null;
        private List<Topic> _staticTopics;
        /// <summary>
        /// Keyed by topic key with the TopicPickerTile as value; its MapChanged event refreshes the
        /// title.
        /// </summary>
        private ObservableDictionary _selectedTopics;
        /// <summary>
        /// Topics picked while searching, newest first, shown ahead of the static list.
        /// </summary>
        private List<Topic> _selectedTopicsFromSearch;
        /// <summary>
        /// True while the search layout is shown; set and cleared only in UpdateLayout.
        /// </summary>
        private bool _isInSearchLayout;
        private string _type;

        public TopicPickerPage()
        {
            // Collections are created before InitializeComponent and handler wiring so every
            // handler finds them non-null.
            _staticTopics = new List<Topic>();
            _selectedTopics = new ObservableDictionary();
            _selectedTopicsFromSearch = new List<Topic>();
            this.InitializeComponent();
            this.Loaded += TopicPickerPage_Loaded;
            this.Unloaded += TopicPickerPage_Unloaded;
            this.NavigationHelper.LoadState += NavigationHelper_LoadState;
            this.NavigationHelper.SaveState += NavigationHelper_SaveState;
        }

        private void TopicPickerPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Refreshes the list when FirstLaunchTopicInfo reports it has finished loading.
            FirstLaunchTopicInfo.Instance.Done += Instance_Done;
            InputPane.GetForCurrentView().Showing += onKeyboardShow;
            InputPane.GetForCurrentView().Hiding += onKeyboardHide;

            // Every change to the selection updates the title and the Next button state.
            _selectedTopics.MapChanged += SelectedTopics_MapChanged;
            // On a restored page _staticTopics is already filled, so this only redraws the list
            // and the title.
            InitStaticTopics();
        }

        private void TopicPickerPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches from the singleton and the keyboard pane so they stop calling into an
            // unloaded page.
            FirstLaunchTopicInfo.Instance.Done -= Instance_Done;
            InputPane.GetForCurrentView().Showing -= onKeyboardShow;
            InputPane.GetForCurrentView().Hiding -= onKeyboardHide;
        }

        private void Instance_Done(object sender, StaticJsonFileEventArgs<FirstLaunchTopic> e)
        {
            this.InitStaticTopics();
        }

        private void onKeyboardShow(Windows.UI.ViewManagement.InputPane s, Windows.UI.ViewManagement.InputPaneVisibilityEventArgs args)
        {
            // Keyboard visibility and search box focus changes all funnel into UpdateLayout, which
            // decides the layout from focus and text.
            this.UpdateLayout();
        }

        private void onKeyboardHide(Windows.UI.ViewManagement.InputPane s, Windows.UI.ViewManagement.InputPaneVisibilityEventArgs args)
        {
            this.UpdateLayout();
        }

        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateLayout();
        }

        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateLayout();
        }

        private void SelectedTopics_MapChanged(IObservableMap<string, object> sender, IMapChangedEventArgs<string> @event)
        {
            this.UpdateTopicPickerTitle();
        }

        /// <summary>
        /// The search layout is active whenever the box has focus or any text, e.g. focused and
        /// empty counts as active, unfocused with "cat" counts as active. The flag makes each
        /// transition run once: entering clears the list and shows the Done button, leaving hides
        /// Done and redraws the static list. searchActive is read again before the second check, so
        /// one call performs at most the transition matching the current state.
        /// </summary>
        private void UpdateLayout()
        {
            bool searchActive = this.SearchBox.FocusState != FocusState.Unfocused || !string.IsNullOrEmpty(this.SearchBox.Text);
            if (!_isInSearchLayout && searchActive)
            {
                _isInSearchLayout = true;
                this.TopicPickerTitle.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.DoneButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.TopicListView.ClearTopics();
                this.SetSearchingProgress(false);
            }

            searchActive = this.SearchBox.FocusState != FocusState.Unfocused || !string.IsNullOrEmpty(this.SearchBox.Text);
            if (_isInSearchLayout && !searchActive)
            {
                _isInSearchLayout = false;
                this.TopicPickerTitle.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.DoneButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.UpdateStaticTopics();
                this.SetSearchingProgress(false);
            }
        }

        private void UpdateTopicPickerTitle()
        {
            // Signed-in users are not held to the minimum: the title is fixed and Next is always
            // enabled.
            if (Models.User.Current.IsLoggedIn)
            {
                TopicPickerTitle.Text = ClientStrings.Instance.Get("follow_some_topics");
                NextButton.IsEnabled = true;
                return;
            }

            // Example with the minimum of 5: 0 picked formats "follow n more" with 5, 3 picked
            // formats "more topics" with 2, and 5 or more shows the congratulation text and
            // enables Next.
            if (_selectedTopics.Count >= kMinFollowedTopicCount)
            {
                this.TopicPickerTitle.Text = ClientStrings.Instance.Get("first_launch_great_picks");
            }
            else if (_selectedTopics.Count > 0)
            {
                this.TopicPickerTitle.Text = string.Format(ClientStrings.Instance.Get("picker_more_topics"), kMinFollowedTopicCount - _selectedTopics.Count);
            }
            else
            {
                this.TopicPickerTitle.Text = string.Format(ClientStrings.Instance.Get("first_launch_follow_n_more_topics"), kMinFollowedTopicCount);
            }

            this.NextButton.IsEnabled = _selectedTopics.Count >= kMinFollowedTopicCount;
        }

        private void InitStaticTopics()
        {
            // The list is built only once; later calls, including from the Done event or after
            // state restore, skip the rebuild and keep the existing order.
            if (this._staticTopics.Count == 0)
            {
                // Assemble all topics into one list in the following order:
                //
                // 1. First tranche, unshuffled
                // 2. Second tranche, shuffled
                //
                // 3. Third tranche topics 
                // 4. Hierarchy topics and their children
                List<Topic> allTopics = new List<Topic>();
                Random rand = new Random();

                if (FirstLaunchTopicInfo.Instance.AlwaysFirstTrancheTopics != null)
                {
                    allTopics.AddRange(FirstLaunchTopicInfo.Instance.AlwaysFirstTrancheTopics);
                }

                if (FirstLaunchTopicInfo.Instance.SecondTrancheTopics != null)
                {
                    // Sorting by a random key per element shuffles the second tranche.
                    allTopics.AddRange(FirstLaunchTopicInfo.Instance.SecondTrancheTopics.OrderBy(x => rand.Next()).ToList());
                }

                {
                    // Third-tranche topics, hierarchy groups and their children are pooled, then
                    // shuffled together as one block placed after the second tranche.
                    List<Topic> topics = new List<Topic>();
                    if (FirstLaunchTopicInfo.Instance.ThirdTrancheTopics != null)
                    {
                        topics.AddRange(FirstLaunchTopicInfo.Instance.ThirdTrancheTopics);
                    }

                    if (FirstLaunchTopicInfo.Instance.TopicHierarchy != null)
                    {
                        foreach (TopicGroup topicGroup in FirstLaunchTopicInfo.Instance.TopicHierarchy)
                        {
                            topics.Add(topicGroup);
                            if (topicGroup.children != null)
                            {
                                topics.AddRange(topicGroup.children);
                            }
                        }
                    }

                    allTopics.AddRange(topics.OrderBy(x => rand.Next()).ToList());
                }

                // Add all topics into static list avoiding duplicates
                HashSet<string> encounteredTopicIds = new HashSet<string>();
                foreach (Topic topic in allTopics)
                {
                    if (!encounteredTopicIds.Contains(topic.remoteid))
                    {
                        encounteredTopicIds.Add(topic.remoteid);
                        this._staticTopics.Add(topic);
                    }
                }
            }
            this.UpdateStaticTopics();
            this.UpdateTopicPickerTitle();
        }

        private void UpdateStaticTopics()
        {
            // Topics picked during search go first, so a pick made while searching shows at the
            // top once the static layout returns; the selection map lets the view mark chosen
            // tiles.
            List<Topic> allTopics = new List<Topic>();
            allTopics.AddRange(this._selectedTopicsFromSearch);
            allTopics.AddRange(this._staticTopics);
            this.TopicListView.SetTopics(allTopics, this._selectedTopics);
        }

        private void UpdateSearchResults()
        {
            // Only renders when no query is pending; SearchBox_TextChanged clears
            // _activeSearchQuery before calling, so results of a finished query are shown.
            if (string.IsNullOrEmpty(this._activeSearchQuery))
            {
                List<Topic> topicList = new List<Topic>();

                if (this._searchResultsResponse != null && this._searchResultsResponse.stream != null)
                {
                    foreach (SearchResultCategory searchResultCategory in this._searchResultsResponse.stream)
                    {
                        // Only the category named "topic" is converted; each item becomes a Topic
                        // with its id, title, feed type and image.
                        if (string.Equals(searchResultCategory.category, "topic") && searchResultCategory.searchResultItems != null)
                        {
                            foreach (SearchResultItem searchResultItem in searchResultCategory.searchResultItems)
                            {
                                topicList.Add(new Topic { remoteid = searchResultItem.remoteid, sectionTitle = searchResultItem.title, feedType = searchResultItem.feedType, brick = searchResultItem.image });
                            }
                        }
                    }
                }
                this.TopicListView.SetTopics(topicList, _selectedTopics);
                // An empty list, including after a failed search, shows the "no results" text.
                this.SetSearchingProgress(false, topicList.Count == 0);
            }
        }

        private void UpdateSearchVisibility()
        {
            string query = this.SearchBox.Text;
            bool isQueryBlank = string.IsNullOrWhiteSpace(query);
            // Whitespace-only text counts as blank, so the clear button stays hidden for "  ".
            this.ClearButton.Visibility = isQueryBlank ? Windows.UI.Xaml.Visibility.Collapsed : Windows.UI.Xaml.Visibility.Visible;
            if (isQueryBlank && this._isInSearchLayout)
            {
                this.TopicListView.ClearTopics();
            }
        }

        private void Search_Click(object sender, PointerRoutedEventArgs e)
        {
            // Focusing the box raises GotFocus, which moves the page into the search layout.
            if (this.SearchBox.FocusState == FocusState.Unfocused)
            {
                this.SearchBox.Focus(FocusState.Programmatic);
            }
        }

        private void Clear_Click(object sender, PointerRoutedEventArgs e)
        {
            // Marks the pointer event handled so it is not routed on to other handlers.
            e.Handled = true;
            // Focus stays in the box, so after the text is cleared UpdateLayout still treats
            // search as active and keeps the search layout.
            this.SearchBox.Focus(FocusState.Programmatic);
            this.SearchBox.Text = string.Empty;
            this.UpdateSearchVisibility();
        }

        private void DoneButton_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            this.SearchBox.Text = string.Empty;
            // Moving focus to the page leaves the box unfocused and empty, so UpdateLayout returns
            // to the static layout.
            this.Focus(FocusState.Programmatic);
            this.UpdateSearchVisibility();
            this.UpdateLayout();
        }

        private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string query = this.SearchBox.Text;
            bool isQueryBlank = string.IsNullOrWhiteSpace(query);
            bool isNewQuery = !string.Equals(query, this._activeSearchQuery);

            bool wasEmpty = string.IsNullOrEmpty(this._activeSearchQuery);

            this.UpdateSearchVisibility();

            // Blank or whitespace text cancels any pending search and hides the progress box.
            if (isQueryBlank)
            {
                // Query dismissed. Cancel pending queriess.
                if (this._activeSearchCancellation != null)
                {
                    this._activeSearchCancellation.Cancel();
                }
                this._activeSearchQuery = null;
                this._activeSearchCancellation = null;
                this.SetSearchingProgress(false);
            }
            else if (isNewQuery)
            {
                // Give some ability for downstream code to show a progress UI.
                this.SetSearchingProgress(true);

                // Cancel previous searches.
                if (this._activeSearchCancellation != null)
                {
                    this._activeSearchCancellation.Cancel();
                }

                // Wait for a short while to consolidate search keystrokes.
                this._activeSearchQuery = query;
                CancellationTokenSource cts = new CancellationTokenSource();
                this._activeSearchCancellation = cts;

                // Debounce: typing "ca" then "cat" within 750 ms sets the pending query to "cat",
                // so the "ca" handler wakes, sees a different query and skips its request.
                await Task.Delay(750);

                // Ensure query is still the same, and issue request.
                if (string.Equals(query, this._activeSearchQuery))
                {
                    try
                    {
                        Logger.Debug("Issuing search request for query {0}", query);
                        await DoSearch(query, cts.Token);
                        Logger.Debug("Search request finished for query {0}", query);
                        // Clearing the pending query before rendering lets UpdateSearchResults
                        // proceed.
                        this._activeSearchQuery = null;
                        this._activeSearchCancellation = null;
                        this.UpdateSearchResults();
                    }
                    catch (OperationCanceledException ex)
                    {
                        // A newer query or a blank box cancelled this token; results are not
                        // rendered.
                        Logger.Debug("PhoneSearchFlyout.DoSearch received OperationCanceledException, which is ok.");
                    }


                }
                else
                {
                    Logger.Debug("Query changed from {0} to {1} during typing delay. Not issuing request.", query, this._activeSearchQuery);
                }
            }
        }

        /// <summary>
        /// Stores the response for UpdateSearchResults. If the token was cancelled while waiting,
        /// the response is discarded and the cancellation is rethrown so the caller skips
        /// rendering. Any other exception is logged and swallowed with a null response, which later
        /// shows as no results.
        /// </summary>
        private async Task DoSearch(string query, CancellationToken cancellationToken)
        {
            try
            {
                this.SetSearchingProgress(true);
                SearchResponse results = await Flap.SectionSearch(query, "medium2", "topic", cancellationToken);
                this._searchResultsResponse = results;
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (OperationCanceledException ex)
            {
                this._searchResultsResponse = null;
                throw ex;
            }
            catch (Exception ex)
            {
                this._searchResultsResponse = null;
                Logger.Warn("Exception caught making search request: {0}", ex);
            }
        }

        /// <summary>
        /// The box is visible while searching or when showing "no results"; the spinning ring only
        /// while searching. Starting a search empties the list so stale tiles don't linger.
        /// </summary>
        private void SetSearchingProgress(bool isSearching, bool noResults = false)
        {
            this.SearchingProgressBox.Visibility = (isSearching || noResults) ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
            this.SearchingProgressRing.IsActive = isSearching;
            this.SearchingProgressRing.Visibility = isSearching ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
            if (isSearching)
            {
                this.TopicListView.ClearTopics();
                this.SearchingProgressText.Text = ClientStrings.Instance.Get("searching");
            }
            else if (noResults)
            {
                this.SearchingProgressText.Text = ClientStrings.Instance.Get("no_results");
            }
            else
            {
                this.SearchingProgressText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Mirrors insertions and removals from TopicListView.SelectedTopics into _selectedTopics
        /// by key, skipping keys already present or already absent.
        /// </summary>
        private void TopicList_SelectedTopicsChanged(object sender, SelectedTopicsChangedEventArgs e)
        {
            if (e.CollectionChange == Windows.Foundation.Collections.CollectionChange.ItemInserted)
            {
                if (!this._selectedTopics.ContainsKey(e.Key))
                {
                    this._selectedTopics.Add(e.Key, this.TopicListView.SelectedTopics[e.Key]);
                    // A pick made in the search layout is also copied from its tile into a Topic
                    // at the front of _selectedTopicsFromSearch, once per remoteid, so it stays
                    // visible in the static list later. Removing a selection leaves that Topic in
                    // the list, so the tile stays but shows as unselected.
                    if (this._isInSearchLayout && this._selectedTopicsFromSearch.Find(x => string.Equals(x.remoteid, e.Key)) == null)
                    {
                        this._selectedTopicsFromSearch.Insert(0, new Topic { remoteid = (this.TopicListView.SelectedTopics[e.Key] as TopicPickerTile).RemoteID, sectionTitle = (this.TopicListView.SelectedTopics[e.Key] as TopicPickerTile).DisplayTitle, brick = (this.TopicListView.SelectedTopics[e.Key] as TopicPickerTile).Brick, feedType = (this.TopicListView.SelectedTopics[e.Key] as TopicPickerTile).FeedType });
                    }
                }
            }
            else if (e.CollectionChange == Windows.Foundation.Collections.CollectionChange.ItemRemoved)
            {
                if (this._selectedTopics.ContainsKey(e.Key))
                {
                    this._selectedTopics.Remove(e.Key);
                }
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Any _type value other than the two constants leaves the button without effect.
            if (string.Equals(_type, Type.FindMoreTopic))
            {
                List<object> followTopics = _selectedTopics.Values.ToList();
                if(followTopics != null && followTopics.Count >0)
                {
                    // Every selected value is cast to TopicPickerTile to build its subscription.
                    foreach (TopicPickerTile topic in followTopics)
                    {
                       User.Current.Subscribe(new Subscription(topic), false);
                    }
                    // The state update is started, then the page navigates back without waiting
                    // for it.
                    User.Current.PutStateAsync();
                }
                base.GoBack();
            }
            else if(string.Equals(_type, Type.FirstLaunch))
            {
                // First launch passes the selected tiles on to sign-up instead of subscribing
                // here.
                App.NavigateToPageIfNeeded(typeof(SignUpPage), _selectedTopics.Values.ToList());
            }
        }

        protected override bool CanGoBack()
        {
            // A back press while searching is consumed to leave the search layout rather than the
            // page.
            if (this._isInSearchLayout)
            {
                return true;
            }

            return base.CanGoBack();
        }

        protected override void GoBack()
        {
            if (this._isInSearchLayout)
            {
                // Same steps as the Done button: clear, unfocus, hide the clear button and return
                // to the static layout.
                this.SearchBox.Text = string.Empty;
                this.Focus(FocusState.Programmatic);
                this.UpdateSearchVisibility();
                this.UpdateLayout();
            }
            else
            {
                base.GoBack();
            }
        }

        void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // Saving the built list keeps its shuffled order, so a returning page shows topics in
            // the same order.
            e.PageState.Add(kPageStateStaticTopics, this._staticTopics);
            e.PageState.Add(kPageStateSelectedTopics,  this._selectedTopics);
            e.PageState.Add(kPageStateSelectedTopicsFromSearch, this._selectedTopicsFromSearch);
        }

        void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            if (e.NavigationParameter != null)
            {
                // A non-string parameter leaves _type null; a null parameter keeps the previous
                // value.
                _type = e.NavigationParameter as string;
            }
            // Restored collections replace the fresh ones from the constructor; a restored
            // non-empty _staticTopics makes InitStaticTopics skip the rebuild.
            if (e.PageState != null)
            {
                if (e.PageState.ContainsKey(kPageStateStaticTopics))
                {
                    this._staticTopics = (List<Topic>)e.PageState[kPageStateStaticTopics];
                }

                if (e.PageState.ContainsKey(kPageStateSelectedTopics))
                {
                    this._selectedTopics = (ObservableDictionary)e.PageState[kPageStateSelectedTopics];
                }

                if (e.PageState.ContainsKey(kPageStateSelectedTopicsFromSearch))
                {
                    this._selectedTopicsFromSearch = (List<Topic>)e.PageState[kPageStateSelectedTopicsFromSearch];
                }
            }
        }
    }
}
