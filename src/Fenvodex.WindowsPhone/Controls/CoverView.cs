namespace Fenvodex.Controls
{
    using System;
    using Fenvodex.Extensions;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;

    /// <summary>
    /// A full-size cover laid over a view's content. Opening slides the cover up out of the way (the content
    /// shows); closing slides it back down over the content.
    /// </summary>
    public class CoverView : UserControl
    {
        private const double kAnimationDuration = 400;

        /// <summary>
        /// Raised once the cover is out of the way.
        /// </summary>
        public event EventHandler<EventArgs> Opened;

        /// <summary>
        /// Raised before the cover comes back over the content.
        /// </summary>
        public event EventHandler<EventArgs> Closing;

        /// <summary>
        /// Whether a click on the cover may open it: only while it is shown and not moving.
        /// </summary>
        protected bool allowItemClick = true;

        private readonly TranslateTransform _transform;

        public bool IsOpen { get; private set; }

        public CoverView()
        {
            _transform = new TranslateTransform();
            this.RenderTransform = _transform;
            this.SizeChanged += CoverView_SizeChanged;
        }

        private void CoverView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keep an open cover fully out of the way.
            if (this.IsOpen)
            {
                _transform.Y = -e.NewSize.Height;
            }
        }

        /// <summary>
        /// Moves the cover out of the way of the content.
        /// </summary>
        /// <param name="animate">Slide it up rather than remove it at once.</param>
        /// <param name="sender">What asked for the opening; passed on as the sender of <see cref="Opened"/>
        /// (the cover itself when null).</param>
        public void Open(bool animate, object sender)
        {
            if (this.IsOpen)
            {
                return;
            }

            this.IsOpen = true;
            this.allowItemClick = false;
            object openedSender = sender ?? this;

            if (animate && this.ActualHeight > 0)
            {
                _transform.Animate("Y", _transform.Y, -this.ActualHeight, kAnimationDuration, null, (s, e) =>
                {
                    if (this.IsOpen)
                    {
                        this.OnOpened(openedSender);
                    }
                });
            }
            else
            {
                _transform.Y = -this.ActualHeight;
                this.OnOpened(openedSender);
            }
        }

        /// <summary>
        /// Brings the cover back over the content.
        /// </summary>
        /// <param name="animate">Slide it down rather than show it at once.</param>
        public void Close(bool animate)
        {
            if (!this.IsOpen)
            {
                return;
            }

            if (this.Closing != null)
            {
                this.Closing(this, EventArgs.Empty);
            }

            this.IsOpen = false;
            this.IsHitTestVisible = true;

            if (animate && this.ActualHeight > 0)
            {
                _transform.Animate("Y", -this.ActualHeight, 0, kAnimationDuration, null, (s, e) =>
                {
                    if (!this.IsOpen)
                    {
                        this.allowItemClick = true;
                    }
                });
            }
            else
            {
                _transform.Y = 0;
                this.allowItemClick = true;
            }
        }

        private void OnOpened(object sender)
        {
            // An open cover is off screen: let input through to the content.
            this.IsHitTestVisible = false;

            if (this.Opened != null)
            {
                this.Opened(sender, EventArgs.Empty);
            }
        }
    }
}
