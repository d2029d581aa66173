using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Fenvodex.Models;
using Fenvodex.Data;
using Windows.UI.Xaml.Controls.Primitives;
using Fenvodex.Services;
using Windows.UI.Xaml.Media.Animation;
using Fenvodex.Strings;

namespace Fenvodex.Views.HomeFeed
{
    /// <summary>
    /// Selects the item template for a search result tile by its type
    /// </summary>
    public class SectionViewItemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Template to be used when a model is BlankTile
        /// </summary>
        public DataTemplate BlankTemplate { get; set; }

        /// <summary>
        /// Template to be used when a model is default BaseTile or SearchResultTile (ItemType normal)
        /// </summary>
        public DataTemplate NormalItemTemplate { get; set; }

        /// <summary>
        /// Template to be used when a model is SearchResultTile (ItemType topic)
        /// </summary>
        public DataTemplate TopicItemTemplate { get; set; }

        /// <summary>
        /// Template to be used when a model is see more tile
        /// </summary>
        public DataTemplate SeeMoreItemTemplate { get; set; }

        public DataTemplate MagazineItemTemplate { get; set; }

        /// <summary>
        /// Template selector
        /// </summary>
        /// <param name="data"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            // Null data and any object that is not a SearchResultTile get the blank template, as
            // does any ItemType not listed below.
            var item = data as SearchResultTile;
            if (item == null)
            {
                return this.BlankTemplate;
            }

            if (item.Type == SearchResultTile.ItemType.Normal)
            {
                return this.NormalItemTemplate;
            }
            else if (item.Type == SearchResultTile.ItemType.Topic)
            {
                return this.TopicItemTemplate;
            }
            else if (item.Type == SearchResultTile.ItemType.SeeMore)
            {
                return this.SeeMoreItemTemplate;
            }
            else if (item.Type == SearchResultTile.ItemType.Magazine)
            {
                return this.MagazineItemTemplate;
            }
            else
            {
                return this.BlankTemplate;
            }
        }
    }

    public class SearchViewTopicGridView : GridView
    {
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            try
            {
                var baseTile = item as BaseTile;
                if (baseTile != null)
                {
                    if (item != null)
                    {
                        // This cast throws unless the items panel is a VariableSizedWrapGrid; the
                        // catch below then falls back to a single cell.
                        var panel = (VariableSizedWrapGrid)this.ItemsPanelRoot;
                        // Spans enough columns to fit the measured title plus 26 of padding,
                        // rounded up: a 150-wide title with ItemWidth 50 gives ceil(176 / 50) = 4.
                        int columnSpan = (int)Math.Ceiling((this.DesiredWidth(baseTile.DisplayTitle) + 26) / panel.ItemWidth);
                        element.SetValue(VariableSizedWrapGrid.ColumnSpanProperty, columnSpan);
                        element.SetValue(VariableSizedWrapGrid.RowSpanProperty, 1);
                    }
                }
            }
            catch 
            {
                // swallow this exception if the transform fails,
                // however the item should still show its value
                element.SetValue(VariableSizedWrapGrid.ItemWidthProperty, 100);
                element.SetValue(VariableSizedWrapGrid.ColumnSpanProperty, 1);
                element.SetValue(VariableSizedWrapGrid.RowSpanProperty, 1);
            }
            finally
            {
                // Runs on every path, so the container is prepared even when sizing failed.
                base.PrepareContainerForItemOverride(element, item);
            }
        }

        private double DesiredWidth(string candidate)
        {
            // Measured uppercased at size 17. A null title throws here and ends in the caller's
            // fallback.
            TextBlock measure = new TextBlock() { Text = candidate.ToUpper(), FontSize = 17 };
            measure.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
            // ActualWidth is only filled in by arrange; measuring alone leaves it at zero.
            measure.Arrange(new Windows.Foundation.Rect(new Windows.Foundation.Point(0, 0), measure.DesiredSize));

            return measure.ActualWidth;
        }
    }
}
