/*
 * Shows a short text in a dark box across a panel and fades it away after a given time.
 * AttachToParent places the control in a panel, and Show sizes it to that panel's width.
 * _showCount lets a later Show take over hiding from an earlier one, whose wait then ends without
 * effect.
 */
using System;
using System.Threading.Tasks;
using Fenvodex.Extensions;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views
{
    /// <summary>
    /// A short message shown across the top of a page for a while, then faded away.
    /// </summary>
    public class MessageToast : UserControl
    {
        private const double kFadeDuration = 250;

        static MessageToast _instance;
        /// <summary>
        /// Every caller of Instance gets the one control made on first use, which AttachToParent
        /// moves between panels.
        /// </summary>
        public static MessageToast Instance { get { if (_instance == null) { _instance = new MessageToast(); } return _instance; } }

        private readonly TextBlock _messageTextBlock;
        private Panel _parent;
        private int _showCount;

        public MessageToast()
        {
            _messageTextBlock = new TextBlock
            {
                FontSize = 15,
                Foreground = new SolidColorBrush(Colors.White),
                TextWrapping = TextWrapping.Wrap
            };
            this.Content = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(230, 34, 34, 34)),
                Padding = new Thickness(19, 12, 19, 12),
                Child = _messageTextBlock
            };
            // Touches pass through the toast to the page beneath it, and it takes no space until
            // Show makes it visible.
            this.IsHitTestVisible = false;
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Moves the toast into the given panel (on top of its other children).
        /// </summary>
        public void AttachToParent(Panel newParent)
        {
            if (_parent != null && _parent != newParent)
            {
                _parent.Children.Remove(this);
            }
            // Removing and re-adding puts the toast last among the panel's children, so it is
            // drawn above the others even if it was already there.
            if (newParent.Children.Contains(this))
            {
                newParent.Children.Remove(this);
            }
            newParent.Children.Add(this);
            _parent = newParent;
        }

        public void SetSimpleMessage(string message)
        {
            _messageTextBlock.Text = message ?? string.Empty;
        }

        /// <summary>
        /// Shows the toast for the given number of milliseconds.
        /// </summary>
        public async void Show(int duration)
        {
            // Each call takes a new id, which the checks after the wait compare against the latest
            // one.
            int showId = ++_showCount;

            if (_parent != null)
            {
                // Before the parent has been laid out its ActualWidth is 0, so the window width is
                // used instead.
                this.Width = _parent.ActualWidth > 0 ? _parent.ActualWidth : Window.Current.Bounds.Width;
            }
            this.Visibility = Visibility.Visible;
            this.Animate("Opacity", 0, 1, kFadeDuration);

            await Task.Delay(duration);
            // Example: Show(2000) at 0 ms takes id 1, Show(2000) at 1000 ms takes id 2; at 2000 ms
            // the first call sees 1 != 2 and returns, and the second fades the toast out at 3000
            // ms.
            if (showId != _showCount)
            {
                // Shown again meanwhile: that showing hides it.
                return;
            }

            this.Animate("Opacity", 1, 0, kFadeDuration, null, (sender, e) =>
            {
                // A Show that starts during the fade-out takes a newer id, so this callback leaves
                // the toast visible for it.
                if (showId == _showCount)
                {
                    this.Visibility = Visibility.Collapsed;
                }
            });
        }
    }
}
