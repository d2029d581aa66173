/*
 * Runs a search screen that switches between a content guide grid and live search results,
 * depending on whether the search box has focus or text. The content guide is built from the
 * shared ContentGuide sections, and is rebuilt when the list has no source on load or when
 * ContentGuide raises Done. Typing in the box waits briefly, then sends a section search through
 * Flap with a cancellation token, and the response is turned into grouped tiles held in Groups.
 * The pending query and its token are shared between the text handler, DoSearch and
 * UpdateSearchResults, and that handoff decides which response gets rendered. Result clicks open a
 * section page or fetch more items for one category, and RestoreSearchResults can put back an
 * earlier query and response.
 */
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Static;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.UI.ViewManagement;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class SearchView : Fenvodex.Controls.FenvodexImageParent
    {
        /// <summary>
        /// True while the results list is shown instead of the content guide; UpdateViewLayout only
        /// acts when this flag disagrees with the box's focus and text.
        /// </summary>
        private bool _isInSearchLayout;
        /// <summary>
        /// Query that is waiting out the typing delay or running; null once it finishes or the box
        /// is blanked, and UpdateSearchResults renders only while it is null or empty.
        /// </summary>
        private string _activeSearchQuery;
        /// <summary>
        /// Token source for the pending query, cancelled when a newer query replaces it or the text
        /// is cleared.
        /// </summary>
        private CancellationTokenSource _activeSearchCancellation;
        /// <summary>
        /// Query whose response is held in _searchResultsResponse; it is also reused as the base
        /// query for "see more" requests.
        /// </summary>
        private string _finishedSearchQuery;
        private SearchResponse _searchResultsResponse;

        /// <summary>
        /// Exposes the last completed query, for example to hand back later through
        /// RestoreSearchResults.
        /// </summary>
        public string CurrentSearchQuery { get { return _finishedSearchQuery; } }
        public SearchResponse CurrentSearchResponse { get { return _searchResultsResponse; } }
        public ObservableCollection<SearchResultTileGroup> Groups { get; private set; }

        /// <summary>
        /// Groups is created before InitializeComponent, so it is non-null by the time the markup
        /// is loaded.
        /// </summary>
        public SearchView()
        {
            Groups = new ObservableCollection<SearchResultTileGroup>();
            this.InitializeComponent();
            this.Loaded += SearchView_Loaded;
            this.Unloaded += SearchView_Unloaded;
        }

        #region View lifecycle

        /// <summary>
        /// Each subscription made here is removed in SearchView_Unloaded, so repeated load and
        /// unload cycles don't stack handlers.
        /// </summary>
        private void SearchView_Loaded(object sender, RoutedEventArgs e)
        {
            ContentGuide.Instance.Done += Instance_Done;
            InputPane.GetForCurrentView().Showing += onKeyboardShow;
            InputPane.GetForCurrentView().Hiding += onKeyboardHide;

            // Brings the layout into line with the current focus and text, in case they changed
            // while the view was not loaded.
            UpdateViewLayout();

            // The guide is built here only when the list has no source yet; later rebuilds come
            // through Instance_Done.
            if (!ContentGuideList.HasContentGuideSource())
            {
                UpdateContentGuide();
            }
        }

        private void SearchView_Unloaded(object sender, RoutedEventArgs e)
        {
            ContentGuide.Instance.Done -= Instance_Done;
            InputPane.GetForCurrentView().Showing -= onKeyboardShow;
            InputPane.GetForCurrentView().Hiding -= onKeyboardHide;
        }

        private void Instance_Done(object sender, StaticJsonFileEventArgs<ContentGuideModel> e)
        {
            UpdateContentGuide();
        }

        /// <summary>
        /// Showing or hiding the on-screen keyboard can come with a focus change, so the layout is
        /// checked again.
        /// </summary>
        private void onKeyboardShow(InputPane s, InputPaneVisibilityEventArgs args)
        {
            UpdateViewLayout();
        }

        private void onKeyboardHide(InputPane s, InputPaneVisibilityEventArgs args)
        {
            UpdateViewLayout();
        }

        /// <summary>
        /// Rebuilds the guide tile groups from ContentGuide.Instance.Sections and passes them to
        /// ContentGuideList; when there are no sections it logs and keeps the current source.
        /// </summary>
        private void UpdateContentGuide()
        {
            IList<ContentGuideSectionGroup> sectionGroups = ContentGuide.Instance.Sections;
            if (sectionGroups == null || sectionGroups.Count == 0)
            {
                Logger.Warn("Can't update SeachView since no content guide sections exist.");
                return;
            }

            ObservableCollection<ContentGuideSectionTileGroup> groups = new ObservableCollection<ContentGuideSectionTileGroup>();
            
            foreach (ContentGuideSectionGroup sectionGroup in sectionGroups)
            {
                // Each category has its own try block, so one malformed group is logged and
                // skipped while the rest still build.
                try
                {
                    #region Setup
                    
                    // ID for the category
                    string categoryID = sectionGroup.groupid;

                    IList<ContentGuideSection> sections = sectionGroup.sections;

                    bool isFamousPeopleGroup = string.Equals(sectionGroup.groupid, ContentGuideListView.kContentGuideSimplifiedGroupIdentifier);
                    bool isNewGroup = string.Equals(sectionGroup.groupid, ContentGuideListView.kContentGuideNewGroupIdentifier);

                    if (sections != null)
                    {
                        // Only the simplified and new groups are shown here.
                        if (isFamousPeopleGroup || isNewGroup)
                        {
                            ContentGuideSectionTileGroup groupShortName = new ContentGuideSectionTileGroup()
                            {
                                DisplayTitle = sectionGroup.title
                            };
                        
                            foreach (ContentGuideSection section in sections)
                            {
                                // A failing section only skips that tile, not the whole group.
                                try
                                {
                                    string remoteId = section.remoteid;
                                    // Tiles need a remote id and a positive per-row count;
                                    // anything else is dropped, since perRow decides which row the
                                    // tile goes into.
                                    if (remoteId == null || section.brick == null || section.brick.perRow == null || section.brick.perRow.Value <= 0)
                                    {
                                        continue;
                                    }

                                    int perRow = section.brick.perRow.Value;

                                    ContentGuideSectionTile tile = new ContentGuideSectionTile()
                                    {
                                        DisplayImageUri = ConvertUtils.UriFromString(section.brick.imageURL),
                                        DisplayTitle = section.brick != null && section.brick.showTitle != null && section.brick.showTitle.Value ? section.title : string.Empty,
                                        RemoteID = remoteId,
                                        PerRow = perRow,
                                        Type = ContentGuideSectionTile.ItemType.WithBrick
                                    };

                                    // The full guide tile gets its localized title.
                                    if (string.Equals(tile.RemoteID, ContentGuideListView.kContentGuideFullGroupIdentifier))
                                    {
                                        tile.DisplayTitle = ClientStrings.Instance.Get("content_guide_ax_title"); 
                                    }

                                    // Tiles go into the first existing row with the same PerRow
                                    // that still has room, otherwise into a new row. For perRow
                                    // values 2, 2, 3, 2: tiles one and two fill a 2-row, tile
                                    // three starts a 3-row, and tile four finds the 2-row full and
                                    // the 3-row mismatched, so it starts a second 2-row.
                                    bool wasFit = false;
                                    foreach (ContentGuideSectionTileRow gridRow in groupShortName.Rows)
                                    {
                                        if (gridRow.Tiles.Count < gridRow.PerRow && gridRow.PerRow == perRow)
                                        {
                                            wasFit = true;
                                            gridRow.Tiles.Add(tile);
                                            break;
                                        }
                                    }
                                    if (!wasFit)
                                    {
                                        ContentGuideSectionTileRow newRow = new ContentGuideSectionTileRow() { PerRow = perRow };
                                        newRow.Tiles.Add(tile);
                                        groupShortName.Rows.Add(newRow);
                                    }

                                }
                                catch (Exception e)
                                {
                                    Logger.Warn("Skipping SearchView content guide tile {0} due to exception: {1}", section, e);
                                }
                            }

                            // A matching group is added even if all its sections were skipped,
                            // leaving it with no rows.
                            groups.Add(groupShortName);
                        }
                    }

                    #endregion
                } 
                catch (Exception e)
                {
                    Logger.Warn("Skipping SeachView content guide category to exception: {0}", e);
                }
            }

            // The list's source is replaced even when no group matched, which leaves the guide
            // empty.
            ContentGuideList.SetContentGuideSource(groups);
        }

        #endregion

        #region Search Box

        /// <summary>
        /// Moves between the two layouts. The search layout is entered when the box has focus or
        /// any text, and left only when it is unfocused and completely empty. Both transitions drop
        /// the finished query and response.
        /// </summary>
        private void UpdateViewLayout()
        {
            // The _isInSearchLayout check makes repeated calls do nothing unless the state
            // actually changes, so focus and keyboard events can call this freely.
            if (!_isInSearchLayout && (SearchBox.FocusState != FocusState.Unfocused || !string.IsNullOrEmpty(SearchBox.Text)))
            {
                _isInSearchLayout = true;
                _finishedSearchQuery = null;
                _searchResultsResponse = null;

                CancelButton.Visibility = Visibility.Visible;
                SearchResultsList.Visibility = Visibility.Visible;
                ContentGuideGrid.Visibility = Visibility.Collapsed;
                SetSearchingProgress(false);

                // Image loading is switched to whichever part is now visible.
                ShowImagesOnlyForCurrentPage();
            }
            else if (_isInSearchLayout && SearchBox.FocusState == FocusState.Unfocused && string.IsNullOrEmpty(SearchBox.Text))
            {
                _isInSearchLayout = false;
                _finishedSearchQuery = null;
                _searchResultsResponse = null;

                CancelButton.Visibility = Visibility.Collapsed;
                SearchResultsList.Visibility = Visibility.Collapsed;
                ContentGuideGrid.Visibility = Visibility.Visible;
                SetSearchingProgress(false);

                ShowImagesOnlyForCurrentPage();
            }
        }

        /// <summary>
        /// Uses whitespace-only as empty, unlike UpdateViewLayout. Text of only spaces keeps the
        /// search layout but hides the clear button and empties the results.
        /// </summary>
        private void UpdateSearchLayout()
        {
            bool isTextEmpty = string.IsNullOrWhiteSpace(SearchBox.Text);

            ClearButton.Visibility = !isTextEmpty ? Visibility.Visible : Visibility.Collapsed;
            if (isTextEmpty && _isInSearchLayout)
            {
                Groups.Clear();
            }
        }

        /// <summary>
        /// Sets the progress ring and the error message together. The message shows only when
        /// noResults is true, so a call with both flags false hides everything.
        /// </summary>
        private void SetSearchingProgress(bool isSearching, bool noResults = false)
        {
            ErrorMessageBox.Visibility = noResults ? Visibility.Visible : Visibility.Collapsed;
            SearchingProgressBox.Visibility = SearchingProgressRing.Visibility = isSearching ? Visibility.Visible : Visibility.Collapsed;
            SearchingProgressRing.IsActive = isSearching;

            if (isSearching)
            {
                // Starting a search clears the old results, so stale tiles are not shown under the
                // spinner.
                Groups.Clear();
                SearchingProgressText.Text = ClientStrings.Instance.Get("searching");
            }
            else if (noResults)
            {
                // When the device is offline, an empty result gets the offline message instead of
                // the plain no-results text.
                ErrorMessageText.Text = !DeviceInfo.IsNetworkOnline ? ClientStrings.Instance.Get("cant_search_offline_message") : ClientStrings.Instance.Get("no_results");
            }
        }

        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            UpdateViewLayout();
        }

        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateViewLayout();
        }

        /// <summary>
        /// Tapping the search area only focuses the box when it isn't already focused; the layout
        /// change follows from the GotFocus handler.
        /// </summary>
        private void Search_Click(object sender, PointerRoutedEventArgs e)
        {
            if (SearchBox.FocusState == FocusState.Unfocused)
            {
                SearchBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }
        }

        private void Clear_Click(object sender, PointerRoutedEventArgs e)
        {
            // Marked handled so the pointer event does not route further up to handlers on parent
            // elements.
            e.Handled = true;
            // Focus is set before the text is emptied, so the focused box keeps the view in the
            // search layout instead of going back to the guide.
            SearchBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            SearchBox.Text = string.Empty;

            UpdateSearchLayout();
        }

        /// <summary>
        /// Empties the box and moves focus onto the view itself, so the box is unfocused and empty
        /// when UpdateViewLayout runs and the content guide comes back.
        /// </summary>
        private void CancelButton_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            SearchBox.Text = string.Empty;
            Focus(FocusState.Programmatic);

            UpdateSearchLayout();
            UpdateViewLayout();
        }

        /// <summary>
        /// Debounces typing. Each new query cancels the previous token, becomes _activeSearchQuery
        /// and waits 750 ms. The request is sent only if no newer text replaced it during the wait,
        /// so typing "ca" then "cat" within the delay sends only "cat".
        /// </summary>
        private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string query = SearchBox.Text;
            bool isTextEmpty = string.IsNullOrWhiteSpace(query);
            // Compared with the pending query, not the finished one. Once a search finishes,
            // _activeSearchQuery is null, so the same text would count as new again.
            bool isNewQuery = !string.Equals(query, _activeSearchQuery);

            UpdateSearchLayout();

            // Blank or whitespace text cancels any pending request and forgets it without
            // searching.
            if (isTextEmpty)
            {
                // Abort searching
                if (_activeSearchCancellation != null)
                {
                    _activeSearchCancellation.Cancel();
                }
                _activeSearchQuery = null;
                _activeSearchCancellation = null;
                SetSearchingProgress(false);
            }
            else if (isNewQuery)
            {
                // The spinner shows at once, during the delay, and clears the previous results.
                SetSearchingProgress(true);
                // Abort any search request in progress
                if (_activeSearchCancellation != null)
                {
                    _activeSearchCancellation.Cancel();
                }

                _activeSearchQuery = query;

                // A local copy of the token source is kept, because the field may already point to
                // a newer query's source when this continuation resumes.
                CancellationTokenSource messageQueryCancellation = new CancellationTokenSource();
                _activeSearchCancellation = messageQueryCancellation;

                await Task.Delay(750);
                // After the await, a newer TextChanged call may have replaced _activeSearchQuery;
                // only the most recent query goes on.
                if (string.Equals(query, _activeSearchQuery))
                {
                    // Result is not dead yet, proceed with search request
                    try
                    {
                        Logger.Debug("Issuing search request for query {0}", query);
                        await DoSearch(query, messageQueryCancellation.Token);
                        Logger.Debug("Search request finished for query {0}", query);

                        // The pending query is marked finished and cleared before
                        // UpdateSearchResults, because that method renders only when no query is
                        // pending.
                        _finishedSearchQuery = _activeSearchQuery;
                        _activeSearchQuery = null;
                        _activeSearchCancellation = null;

                        UpdateSearchResults();
                    }
                    catch (OperationCanceledException)
                    {
                        // intentionally do nothing, this is quite normal
                        Logger.Debug("PhoneSearchFlyout.DoSearch received OperationCanceledException, which is ok.");
                    }
                }
                else Logger.Debug("Query changed from {0} to {1} during typing delay. Not issuing request.", query, _activeSearchQuery);
            }
        }

        #endregion

        #region Search Logic

        /// <summary>
        /// Awaits the section search with the caller's token and stores the response in
        /// _searchResultsResponse. Cancellation is raised again so the caller's catch skips
        /// rendering. Any other failure is logged and leaves the response null, which
        /// UpdateSearchResults then shows as no results or as the offline message.
        /// </summary>
        private async Task DoSearch(string query, CancellationToken cancellationToken)
        {
            SetSearchingProgress(true);

            try
            {
                _searchResultsResponse = await Flap.SectionSearch(query, "medium", null, cancellationToken);
                
                // A response that arrives after cancellation is still thrown away as cancelled, so
                // a superseded query never reaches the caller's render step.
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (OperationCanceledException e)
            {
                _searchResultsResponse = null;
                throw e;
            }
            catch (Exception e)
            {
                _searchResultsResponse = null;
                Logger.Warn("Exception caught making search request: {0}", e);
            }
        }

        /// <summary>
        /// Turns the stored response into groups, one per categoryTitle in order of first
        /// appearance. For items titled "A", "B", "A", it builds two groups, and A holds two tiles.
        /// A null title is grouped under the empty string.
        /// </summary>
        private void UpdateSearchResults()
        {
            // Does nothing while a query is pending, so an older response is never drawn over a
            // newer search.
            if (string.IsNullOrEmpty(_activeSearchQuery))
            {
                // Only update if a search is not in progress
                Groups.Clear();
                if (_searchResultsResponse != null && _searchResultsResponse.stream != null)
                {
                    foreach (SearchResultCategory item in _searchResultsResponse.stream)
                    {
                        SearchResultTile tile;
                        // Magazine items put their description in Metrics; other items put it in
                        // DisplayDescription. Both fall back to the default profile image when
                        // imageURL is empty.
                        if (String.Equals(item.feedType, "magazine"))
                        {
                            // magazine
                            tile = new SearchResultTile()
                            {
                                DisplayImageUri = ConvertUtils.UriFromString(string.IsNullOrEmpty(item.imageURL) ? BaseImageTile.DefaultProfileDisplayImage : item.imageURL),
                                DisplayTitle = item.title,
                                Metrics = item.description,
                                RemoteID = item.remoteid,
                                Type = SearchResultTile.ItemType.Magazine
                            };
                        }
                        else
                        {
                            tile = new SearchResultTile()
                            {
                                DisplayImageUri = ConvertUtils.UriFromString(string.IsNullOrEmpty(item.imageURL) ? BaseImageTile.DefaultProfileDisplayImage : item.imageURL),
                                DisplayTitle = item.title,
                                DisplayDescription = item.description,
                                RemoteID = item.remoteid,
                                Type = SearchResultTile.ItemType.Normal
                            };
                        }

                        var group = Groups.FirstOrDefault(existing => string.Equals(item.categoryTitle == null ? string.Empty : item.categoryTitle, existing.DisplayTitle));
                        if (group != null)
                        {
                            group.Tiles.Add(tile);
                        }
                        else
                        {
                            var newGroup = new SearchResultTileGroup() {DisplayTitle = item.categoryTitle == null ? string.Empty : item.categoryTitle};
                            newGroup.Tiles.Add(tile);
                            Groups.Add(newGroup);
                        }
                    }
                }

                // An empty Groups after rebuilding turns on the no-results or offline message.
                SetSearchingProgress(false, Groups.Count == 0);
            }
        }

        #endregion

        #region Click

        /// <summary>
        /// Opens a section for normal and magazine tiles. For a see-more tile, it asks Flap for
        /// more items in that tile's category and merges the first returned category into both the
        /// stored response and the matching groups in Groups.
        /// </summary>
        private async void SearchResultsListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            SearchResultTile tile = e.ClickedItem as SearchResultTile;
            if (tile != null)
            {
                if (tile.Type == SearchResultTile.ItemType.Magazine || tile.Type == SearchResultTile.ItemType.Normal)
                {
                    if (!string.IsNullOrEmpty(tile.RemoteID))
                    {
                        App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
                    }
                }
                else if (tile.Type == SearchResultTile.ItemType.SeeMore && !string.IsNullOrEmpty(tile.SeeMoreQuery))
                {
                    tile.IsLoading = true;

                    // This request takes no cancellation token; IsLoading is cleared as soon as it
                    // returns, whether or not items came back.
                    SearchResponse response = await Flap.SectionSearch(_finishedSearchQuery, "medium2", tile.SeeMoreQuery);
                    tile.IsLoading = false;
                    if (response != null && response.stream != null && response.stream.Count > 0)
                    {
                        if (_searchResultsResponse != null && _searchResultsResponse.stream != null)
                        {
                            // Appending to the stored response and clearing moreResult keeps
                            // CurrentSearchResponse in step with the tiles now shown.
                            foreach (var category in _searchResultsResponse.stream)
                            {
                                if (string.Equals(category.category, response.stream[0].category))
                                {
                                    category.searchResultItems.AddRange(response.stream[0].searchResultItems);
                                    category.moreResult = null;
                                }
                            }
                        }

                        if (Groups != null)
                        {
                            foreach (var group in Groups)
                            {
                                if (string.Equals(group.Category, response.stream[0].category))
                                {
                                    // The trailing see-more tile is removed before new tiles are
                                    // appended, so it doesn't end up in the middle of the group.
                                    if (group.Tiles[group.Tiles.Count - 1].Type == SearchResultTile.ItemType.SeeMore)
                                    {
                                        group.Tiles.RemoveAt(group.Tiles.Count - 1);
                                    }

                                    // Topic results are added as entries in the first tile's
                                    // Topics list rather than as new tiles.
                                    if (string.Equals(group.Category, "topic"))
                                    {
                                        foreach (var search in response.stream[0].searchResultItems)
                                        {
                                            group.Tiles[0].Topics.Add(new BaseTile() { DisplayTitle = search.title, RemoteID = search.remoteid });
                                        }
                                    }
                                    else if (string.Equals(group.Category, "magazine"))
                                    {
                                        foreach (var search in response.stream[0].searchResultItems)
                                        {
                                            group.Tiles.Add(new SearchResultTile()
                                            {
                                                DisplayImageUri = search.image != null ? search.image.DisplayUri : ConvertUtils.UriFromString(string.IsNullOrEmpty(search.imageURL) ? BaseImageTile.DefaultProfileDisplayImage : search.imageURL),
                                                DisplayTitle = search.title,
                                                AuthorInfo = string.Format(ClientStrings.Instance.Get("toc_magazine_byline"), search.username),
                                                Metrics = search.metricsDisplay,
                                                DisplayDescription = search.description,
                                                RemoteID = search.remoteid,
                                                Type = SearchResultTile.ItemType.Magazine
                                            });
                                        }
                                    }
                                    else
                                    {
                                        foreach (var search in response.stream[0].searchResultItems)
                                        {
                                            group.Tiles.Add(new SearchResultTile()
                                            {
                                                DisplayImageUri = search.image != null ? search.image.DisplayUri : ConvertUtils.UriFromString(string.IsNullOrEmpty(search.imageURL) ? BaseImageTile.DefaultProfileDisplayImage : search.imageURL),
                                                DisplayTitle = search.title,
                                                DisplayDescription = search.description,
                                                RemoteID = search.remoteid,
                                                Type = SearchResultTile.ItemType.Normal
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Topic entries inside a topic tile are plain BaseTile items; they open their section when
        /// they have a remote id.
        /// </summary>
        private void SearchViewTopicGridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseTile tile = e.ClickedItem as BaseTile;
            if (tile != null && !string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
            }
        }

        #endregion

        /// <summary>
        /// Puts back a query and response only while the view holds neither, so it never overwrites
        /// results that are already shown or pending. It sets _isInSearchLayout directly, so a
        /// later UpdateViewLayout won't take its entering branch, which would null the restored
        /// pair.
        /// </summary>
        public void RestoreSearchResults(string query, SearchResponse response)
        {
            if (string.IsNullOrEmpty(_finishedSearchQuery) && _searchResultsResponse == null)
            {
                _finishedSearchQuery = query;
                _searchResultsResponse = response;

                _isInSearchLayout = true;
                CancelButton.Visibility = Visibility.Visible;
                SearchResultsList.Visibility = Visibility.Visible;
                ContentGuideGrid.Visibility = Visibility.Collapsed;

                SetSearchingProgress(false);
                // This renders only when no query is pending, because UpdateSearchResults checks
                // _activeSearchQuery.
                UpdateSearchResults();
            }
        }

        /// <summary>
        /// Enter moves focus from the box to the results list. The text stays, so LostFocus keeps
        /// the search layout.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key.Equals(VirtualKey.Enter))
            {
                SearchResultsListView.Focus(FocusState.Programmatic);
            }
        }

        #region tablet spec

        /// <summary>
        /// Turns image display on for whichever part is visible (results or guide) and off for the
        /// other; hideAll turns it off for both, whatever the layout.
        /// </summary>
        public void ShowImagesOnlyForCurrentPage(bool hideAll = false)
        {
            if (hideAll)
            {
                SetShouldShowImages(false, true);
                ContentGuideList.SetShouldShowImages(false, true);
                return;
            }

            if (_isInSearchLayout)
            {
                SetShouldShowImages(true, false);
                ContentGuideList.SetShouldShowImages(false, true);
            }
            else
            {
                SetShouldShowImages(false, true);
                ContentGuideList.SetShouldShowImages(true, false);
            }
        }

        #endregion
    }
}
