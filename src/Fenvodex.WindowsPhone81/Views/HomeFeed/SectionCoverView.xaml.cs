/*
 * Shows a section's cover: its upper-cased title, description, an author byline and a cover image,
 * later enriched with metrics and contributor names from a commentary request. InitWithItem stores
 * the item, fills the text blocks, picks an image through GetDisplayImage and, when the section
 * has a social id, calls Flap.GetCommentary, whose result is applied on the UI thread by
 * UpdateMetrics and UpdateByline. The image fades in once: Loaded hides it until the entrance fade
 * has run, and the fade starts when the image opens or fails, or at once if there is no image.
 * Opened clears the image source and Closing sets it back.
 */
using Fenvodex.Controls;
using Fenvodex.Data;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class SectionCoverView : CoverView
    {
        /// <summary>
        /// Raised from the Loaded handler, on every Loaded event and not only the first.
        /// </summary>
        public event EventHandler<EventArgs> ReadyForDisplay;
        public event EventHandler<PointerRoutedEventArgs> HamburgerPointerReleased;
        public event EventHandler<PointerRoutedEventArgs> SearchPointerReleased;

        /// <summary>
        /// Set by InitWithItem and cleared by Refresh; GetDisplayImage and UpdateByline read it.
        /// </summary>
        public Item Item { get; private set; }

        public SectionCoverView()
        {
            this.InitializeComponent();
            this.Loaded += CoverView_Loaded;
            this.Opened += SectionCoverView_Opened;
            this.Closing += SectionCoverView_Closing;
        }

        #region animation

        /// <summary>
        /// Passed as the duration argument to Image.Animate for the single entrance fade.
        /// </summary>
        private const double kAnimatePhaseOneDuration = 500;
        /// <summary>
        /// Set only by AnimatePhaseOne; once true, Loaded stops hiding the image and the image
        /// open/fail handlers stop starting the fade.
        /// </summary>
        bool entranceAnimated;

        #endregion

        #region event handlers

        /// <summary>
        /// Only fills an empty SourceImage, so an image that is already set is not replaced.
        /// </summary>
        private void SectionCoverView_Closing(object sender, EventArgs e)
        {
            // we do this before animating out - this way the image stays set, but doesn't show
            // on the way out
            if (Image != null)
            {
                Fenvodex.Models.Image displayImage = GetDisplayImage();
                if (Image.SourceImage == null && displayImage != null)
                {
                    Image.SourceImage = displayImage;
                }
            }            
        }

        /// <summary>
        /// Pairs with the Closing handler, which restores the image from GetDisplayImage.
        /// </summary>
        private void SectionCoverView_Opened(object sender, EventArgs e)
        {
            if (Image != null)
            {                
                Image.SourceImage = null;
            }
        }

        /// <summary>
        /// Hiding the image gives the later fade from 0 to 1 something to reveal; after the fade
        /// has run, a new Loaded leaves the image visible.
        /// </summary>
        private void CoverView_Loaded(object sender, RoutedEventArgs e)
        {
            if (!entranceAnimated)
            {
                this.Image.Opacity = 0;
            }
            
            if (this.ReadyForDisplay != null)
            {
                this.ReadyForDisplay(this, EventArgs.Empty);
            }
        }

        private void Image_ImageOpened(object sender, EventArgs e)
        {
            if (!entranceAnimated)
            {
                AnimatePhaseOne();
            }
        }

        /// <summary>
        /// A failed load also starts the fade, so the entrance finishes and the image does not stay
        /// at opacity 0.
        /// </summary>
        private void Image_ImageFailed(object sender, EventArgs e)
        {
            if (!entranceAnimated)
            {
                AnimatePhaseOne();
            }
        }

        /// <summary>
        /// The flag is set before animating so that any later open, fail or Loaded event does not
        /// hide or fade the image again.
        /// </summary>
        private void AnimatePhaseOne()
        {
            entranceAnimated = true;            
            Image.Animate("Opacity", 0, 1, SectionCoverView.kAnimatePhaseOneDuration);
        }

        #endregion

        #region set content

        /// <summary>
        /// A null item or a null section leaves every text empty; the article count is also cleared
        /// here and is only filled if the commentary metrics include an "articles" entry.
        /// </summary>
        public void InitWithItem(Item item)
        {
            this.Item = item;
            this.DataContext = this.Item;

            string sectionName = string.Empty;
            string sectionDescription = string.Empty;
            string sectionAuthor = string.Empty;
            if (this.Item != null && this.Item.section != null)
            {
                sectionName = this.Item.section.title;
                sectionDescription = this.Item.section.description;
                sectionAuthor = this.Item.section.authorDisplayName;
            }

            Fenvodex.Models.Image displayImage = GetDisplayImage();
            
            // The guard keeps ToUpper off a null title taken from the section.
            if (!string.IsNullOrEmpty(sectionName))
            {
                sectionName = sectionName.ToUpper();
            }
            // A single author still goes through GetByline, so it gets the same localized "by"
            // format as a list of several names.
            if (!string.IsNullOrEmpty(sectionAuthor))
            {
                List<string> names = new List<string>();
                names.Add(sectionAuthor);
                sectionAuthor = GetByline(names);
            }

            TitleTextBlock.SetTextAndVisibility(sectionName);
            DescriptionTextBlock.SetTextAndVisibility(sectionDescription);
            AuthorTextBlock.SetTextAndVisibility(sectionAuthor);
            ArticleCountTextBlock.SetTextAndVisibility(string.Empty);

            // With no image, the fade runs at once, because no image load is started here to start
            // it.
            if (displayImage != null)
            {
                Image.SourceImage = displayImage;
            }
            else
            {
                AnimatePhaseOne();
            }

            // Commentary is requested only when the section has a non-empty social id.
            if (this.Item != null && this.Item.section != null && !string.IsNullOrEmpty(this.Item.section.socialId))
            {                
                var commentaryTask = Flap.GetCommentary(this.Item.section.socialId);
                // The UI changes inside this continuation are marshalled through
                // App.RunOnUIThread.
                commentaryTask.ContinueWith(async (doneTask) =>
                {                    
                    var commentaryResponse = commentaryTask.Result;
                    if (commentaryResponse != null && commentaryResponse.items != null && commentaryResponse.items.Length > 0)
                    {
                        await App.RunOnUIThread(new DispatchedHandler(() =>
                        {
                            // Only the first commentary item is used, for both the metrics and the
                            // byline.
                            var commentary = commentaryResponse.items[0];
                            this.UpdateMetrics(commentary.profileMetrics);
                            this.UpdateByline(commentary.commentary);
                        }));
                    }
                });

            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call. "articles" goes to ArticleCountTextBlock;
        /// every other metric gets a star column, with a 1-pixel divider column before each one
        /// except the first. For [followers, articles, likes]: followers in column 0, the divider
        /// in 1 and likes in 2.
        /// </summary>
        private void UpdateMetrics(IList<ProfileMetric> profileMetrics)
        {
            this.MetricsGrid.ColumnDefinitions.Clear();
            this.MetricsGrid.Children.Clear();
            if (profileMetrics != null)
            {
                foreach (ProfileMetric metric in profileMetrics)
                {
                    if (string.Equals(metric.type, "articles"))
                    {
                        ArticleCountTextBlock.SetTextAndVisibility(string.Format("{0} {1}", metric.value, metric.displayName).ToUpper());
                    }
                    else
                    {
                        if (this.MetricsGrid.Children.Count > 0)
                        {
                            this.MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Pixel) });
                            Grid divider = new Grid() { Background = this.Resources["SecondaryColor"] as Brush };
                            // The child count equals the number of columns added so far, because
                            // each child has its own column, so it is the index of the column just
                            // added.
                            divider.SetValue(Grid.ColumnProperty, this.MetricsGrid.Children.Count);
                            this.MetricsGrid.Children.Add(divider);
                        }

                        this.MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        // The value and the display name go on two lines of one upper-cased text
                        // block.
                        string metricText = string.Format("{0}\r\n{1}", metric.value, metric.displayName).ToUpper();
                        TextBlock metricTextBlock = new TextBlock() { Style = this.Resources["MetricsText"] as Style, Text = metricText };
                        metricTextBlock.SetValue(Grid.ColumnProperty, this.MetricsGrid.Children.Count);
                        this.MetricsGrid.Children.Add(metricTextBlock);
                    }
                }
            }
        }

        /// <summary>
        /// A null list leaves the byline set by InitWithItem. The section author comes first, then
        /// contributors in list order; a name is skipped if an equal string, compared
        /// case-sensitively, is already in the list.
        /// </summary>
        private void UpdateByline(IList<CommentaryItem> commentaryItems)
        {
            if (commentaryItems == null)
            {
                return;
            }

            List<string> authorNames = new List<string>();
            if (this.Item != null && this.Item.section != null && !string.IsNullOrEmpty(this.Item.section.authorDisplayName))
            {                
                authorNames.Add(this.Item.section.authorDisplayName);
            }

            foreach (CommentaryItem commentary in commentaryItems)
            {
                bool isContributor = (string.Equals(commentary.type, "contributor"));
                bool hasAuthorName = !string.IsNullOrEmpty(commentary.authorDisplayName);
                bool needsAdding = authorNames.IndexOf(commentary.authorDisplayName) == -1;
                if (isContributor && hasAuthorName && needsAdding)
                {
                    authorNames.Add(commentary.authorDisplayName);
                }
            }

            // With no names, AuthorTextBlock keeps its earlier text.
            if (authorNames.Count > 0)
            {
                string authorByline = GetByline(authorNames, 4);
                AuthorTextBlock.SetTextAndVisibility(authorByline);
            }           
        }

        /// <summary>
        /// One name uses the "by" format alone. Two to maxNames names join all but the last with ",
        /// " and append the last through the "and" format. More than maxNames names cut the
        /// caller's list down to maxNames in place and append the "more" string. An empty list
        /// gives an empty string.
        /// </summary>
        private string GetByline(List<string> authorNames, int maxNames = 4)
        {
            string byline = string.Empty;
            if (authorNames.Count == 1)
            {
                byline = string.Format(ClientStrings.Instance.Get("section_cover_by_format"), authorNames[0]);
            }
            else if (authorNames.Count > 1 && authorNames.Count <= maxNames)
            {
                byline = string.Format(ClientStrings.Instance.Get("section_cover_by_format"), string.Join(", ", authorNames.GetRange(0, authorNames.Count - 1)));
                byline = string.Format("{0} {1}", byline, string.Format(ClientStrings.Instance.Get("cover_stories_provenance_and_format"), authorNames[authorNames.Count - 1]));
            }
            else if (authorNames.Count > maxNames)
            {            
                // With six names and maxNames 4, this removes two entries starting at index 4,
                // leaving the first four.
                authorNames.RemoveRange(maxNames, authorNames.Count - maxNames);
                byline = string.Format(ClientStrings.Instance.Get("section_cover_by_format"), string.Join(", ", authorNames));
                byline = string.Format("{0} {1}", byline, ClientStrings.Instance.Get("cover_stories_provenance_and_more"));
            }

            return byline;
        }

        /// <summary>
        /// Clears only the item and the binding; the text blocks and the image keep their content.
        /// </summary>
        public void Refresh()
        {
            this.Item = null;
            this.DataContext = null;
        }

        /// <summary>
        /// Forwards the original sender, which is the element that was released, not this view.
        /// </summary>
        private void Hamburger_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.HamburgerPointerReleased != null)
            {
                this.HamburgerPointerReleased(sender, e);
            }
        }

        private void Search_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.SearchPointerReleased != null)
            {
                this.SearchPointerReleased(sender, e);
            }
        }

        #endregion

        #region Display Image

        /// <summary>
        /// Tries in this order: the main item's image with a large URI, the section's image with a
        /// large URI, the main item's image with a regular URI, and the section's image with a
        /// regular URI. Otherwise it falls back to the image of the section looked up by sectionID.
        /// Returns null when there is no item.
        /// </summary>
        private Fenvodex.Models.Image GetDisplayImage()
        {
            Fenvodex.Models.Image displayImage = null;
            if (Item != null)
            {
                if (Item.mainItem != null && Item.mainItem.DisplayImage != null && Item.mainItem.DisplayImage.LargeDisplayUri != null)
                {
                    displayImage = Item.mainItem.DisplayImage;
                }
                else if (Item.section != null && Item.section.DisplayImage != null && Item.section.DisplayImage.LargeDisplayUri != null)
                {
                    displayImage = Item.section.DisplayImage;
                }
                else if (Item.mainItem != null && Item.mainItem.DisplayImage != null && Item.mainItem.DisplayImage.DisplayUri != null)
                {
                    displayImage = Item.mainItem.DisplayImage;
                }
                else if (Item.section != null && Item.section.DisplayImage != null && Item.section.DisplayImage.DisplayUri != null)
                {
                    displayImage = Item.section.DisplayImage;
                }
                else
                { 
                    Section section = Section.Get(this.Item.sectionID);
                    if (section.DisplayImage != null)
                    {
                        displayImage = section.DisplayImage;
                    }
                }
            }

            return displayImage;
        }

        /// <summary>
        /// A null file is ignored; only SourceFile changes, and SourceImage is left as it is.
        /// </summary>
        public void UpdateCoverImage(StorageFile file)
        {
            if (file != null && Image != null)
            {
                Image.SourceFile = file;
            }
        }

        /// <summary>
        /// Clears only SourceFile, so an image set through SourceImage stays.
        /// </summary>
        public void ResetCoverImage()
        {
            if (Image != null)
            {
                Image.SourceFile = null;
            }
        }

        #endregion
    }
}
