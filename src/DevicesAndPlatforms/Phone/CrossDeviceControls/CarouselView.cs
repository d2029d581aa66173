/*
 * Runs a horizontally scrolling carousel and keeps a Slider and a description TextBlock in step
 * with the scroll position. OnApplyTemplate wires the template parts and registers a transition
 * service with the parent's custom visual state manager. It then adds the items. Each ViewChanged
 * event re-measures the items and rebuilds a list of snap offsets spread evenly over the
 * scrollable width. GetPageNumber maps the current offset onto that list. Between a pointer press
 * and its release, slider changes move the scroller. On release, the view snaps one page left or
 * right if the drag went farther than 25 pixels, and otherwise back to the current page.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Input;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Fenvodex.Services;
using Windows.UI.Xaml.Media.Animation;

namespace Fenvodex.Controls
{
    public class CarouselItems : ItemsControl { }

    public class CarouselItem : ContentControl {}

    public partial class CarouselView : Selector
    {
        /// <summary>
        /// Template parts, looked up by name in OnApplyTemplate; every handler below reads them.
        /// </summary>
        ScrollViewer _scroller;
        Slider _slider;
        TextBlock _description;

        /// <summary>
        /// True only between a pointer press and its release on the scroller. When the view changes
        /// without a press, the slider value written by ScrollViewer_ViewChange therefore does not
        /// call ChangeView again.
        /// </summary>
        bool _userInitiatedScroll;
        /// <summary>
        /// Press position; Scroller_PointerEnd compares the release point with it to get the drag
        /// distance.
        /// </summary>
        PointerPoint _scrollStart;
        /// <summary>
        /// One snap offset per page, cleared and rebuilt on every view change; a page number is an
        /// index into this list.
        /// </summary>
        List<double> _itemScrollOffsets = new List<double>();
        double _totalCarouselWidth;
        /// <summary>
        /// Page from the last view change; Scroller_PointerEnd steps forward or back from it.
        /// </summary>
        int _currentPage;        

        public new event SelectionChangedEventHandler SelectionChanged;

        public CarouselView()
        {
            this.DefaultStyleKey = typeof(CarouselView);
        }


        protected override void OnApplyTemplate()
        {
            _scroller = (ScrollViewer)GetTemplateChild("Scroller");
            _slider = (Slider)GetTemplateChild("Slider");
            _description = (TextBlock)GetTemplateChild("Description");

            _scroller.ViewChanged += ScrollViewer_ViewChange;
            _scroller.PointerPressed += Scroller_PointerBegin;
            _scroller.PointerReleased += Scroller_PointerEnd;
            _slider.ValueChanged += Slider_ValueChanged;

            // GetTemplateChild returns null when no part has this name, and a direct cast lets
            // null through, so the check below covers a template without the service.
            var cvs = (PageSlideTransitionService)GetTemplateChild("CarouselTransitionService");

            // The service is registered only when the control has a FrameworkElement parent, and
            // only if that parent has a custom visual state manager.
            var parent = (FrameworkElement)Parent;
            if (parent != null && cvs != null)
            {
                var states = VisualStateManager.GetCustomVisualStateManager(parent);

                if (states != null)
                {
                    states.RegisterStateService(cvs);
                }
            }

            DefaultViewModel = new Observable.Dictionary<string, object>();
            DefaultViewModel["SelectedIndex"] = 0;
            DefaultViewModel["ItemsCount"] = this.Items.Count;
            GenerateViewModel();

            base.OnApplyTemplate();
        }

        private void Slider_ValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (_userInitiatedScroll == true)
            {
                // ScrollViewer_ViewChange writes index + 1, so subtracting 0.5 and truncating
                // gives the index back: value 3 becomes 2.5 and then 2. An index past the last
                // offset is clamped to the last one.
                int selectedIndex = (int)(e.NewValue - 0.5);
                double index = selectedIndex >= this._itemScrollOffsets.Count ? this._itemScrollOffsets.Count - 1 : selectedIndex;
                _scroller.ChangeView(Math.Min(this._itemScrollOffsets[(int)index], _scroller.ExtentWidth), null, null);
            }
        }

        private void GenerateViewModel()
        {
            // Adds twelve CarouselItems named Item0 to Item11, each with a string content built
            // from its index.
            for (int i = 0; i < 12; i++)
            {
                CarouselItem item = new CarouselItem();
                item.Name = "Item" + i;
                item.Content = @"https://images.newsreader.example/assets/article" +i +@".jpg";
                Items.Add(item);
            }
        }

        public double TotalCarouselWidth
        {
            get { return this._totalCarouselWidth; }
        }

        public double ScrollViewerWidth
        {
            get { return this._scroller.ActualWidth; }
        }

        void ScrollViewer_ViewChange(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // Total width is rebuilt from zero on each view change. Every item is measured with
            // unbounded space, so its desired width is its natural width.
            _totalCarouselWidth = 0;

            foreach (FrameworkElement item in Items)
            {
                if (item != null)
                {
                    item.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    _totalCarouselWidth += item.DesiredSize.Width;
                }
            }

            _itemScrollOffsets.Clear();
            // Example: total 1200 and viewport 400 give a scrollable width of 800. With 5 items
            // the step is 800 / 4 = 200, so the offsets are 0, 200, 400, 600 and 800. With one
            // item the divisor is 1.
            double scrollableWidth = _totalCarouselWidth - _scroller.ActualWidth;

            if (scrollableWidth > 0)
            {
                for (double i = 0; i <= Math.Min(this._totalCarouselWidth, Math.Max(this._totalCarouselWidth - _scroller.ActualWidth, 0)); i += (scrollableWidth / (this.Items.Count == 1 ? 1 : (this.Items.Count - 1))))
                {
                    _itemScrollOffsets.Add(i);
                }
            }
            else
            {
                // When the content fits the viewport there is a single offset, 0, and
                // GetPageNumber always returns 0.
                _itemScrollOffsets.Add(0);
            }


            int pageNumber = this.GetPageNumber();
            if (pageNumber != this._currentPage)
            {
                this._currentPage = pageNumber;
            }
            // The slider shows the selected index one-based, which Slider_ValueChanged undoes.
            this._slider.Value = this.GetSelectedIndex() + 1;
            var view = this.GetSelectedView();
            if (view != null)
            {
                this._description.Text = view.DescriptionText;
                // Descriptions without hyperlink text are shown in italics.
                if (string.IsNullOrWhiteSpace(view.HyperlinkText) == true)
                {
                    this._description.FontStyle = FontStyle.Italic;
                }
                else
                {
                    this._description.FontStyle = FontStyle.Normal;
                }
            }
        }

        void Scroller_PointerBegin(object sender, PointerRoutedEventArgs e)
        {
            _scrollStart = e.GetCurrentPoint(_scroller);
            _userInitiatedScroll = true;
        }

        void Scroller_PointerEnd(object sender, PointerRoutedEventArgs e)
        {

            // The flag is cleared before the snap, so slider updates caused by the snap's own view
            // changes do not call ChangeView.
            _userInitiatedScroll = false;
            PointerPoint finish = e.GetCurrentPoint(_scroller);
            if (this._itemScrollOffsets.Count == 0)
            {
                return;
            }

            double delta = finish.Position.X - _scrollStart.Position.X;
            // Dragging left by more than 25 px gives +1, the next page; dragging right by more
            // than 25 px gives -1; anything shorter gives 0, which snaps back. With a single item
            // the cap of Count - 1 turns a forward step into 0.
            int step = Math.Min(delta < -25 ? 1 : delta > 25 ? -1 : 0, Items.Count - 1);
            // The target page is clamped to the list. Example: five offsets, current page 4 and a
            // left swipe give 5, which is clamped to 4.
            double firstPointXPosition = this._itemScrollOffsets[Math.Min(Math.Max(0, this._currentPage + step), this._itemScrollOffsets.Count - 1)];
            _scroller.ChangeView(firstPointXPosition, null, null);
        }

        /// <summary>
        /// Returns the last index whose offset is at or below HorizontalOffset. Example: offsets 0,
        /// 200 and 400 with offset 350 give 1. With an empty or one-entry list it returns 0.
        /// </summary>
        private int GetPageNumber()
        {
           
            int result = 0;
            while (result < this._itemScrollOffsets.Count - 1 && this._itemScrollOffsets[result + 1] <= _scroller.HorizontalOffset)
            {
                result++;
            }
            return result;
        }
    }
}
