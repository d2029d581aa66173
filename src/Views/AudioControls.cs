/*
 * Builds a horizontal strip of three compact buttons and forwards their clicks to whichever
 * BackgroundAudio has been attached, doing nothing while none is attached. It subscribes to the
 * player's StateChanged event to keep a local playing flag and the middle button's icon in step.
 * That flag, rather than a query to the player, decides whether a press pauses or resumes.
 * Attaching another player first unsubscribes from the previous one.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Fenvodex.Device;

namespace Fenvodex.Views
{
    /// <summary>
    /// Previous / play-pause / next buttons for the web app's background audio. The web app bridge puts them on the
    /// WebViewPage's canvas and shows or hides them on the Audio.ShowControls / Audio.HideControls scripting calls.
    /// </summary>
    public class AudioControls : UserControl
    {
        private const double kControlsHeight = 80;

        private BackgroundAudio backgroundAudio;
        private AppBarButton playPauseButton;
        private bool isPlaying;

        public AudioControls()
        {
            this.Height = kControlsHeight;

            var previousButton = new AppBarButton { Icon = new SymbolIcon(Symbol.Previous), IsCompact = true };
            previousButton.Click += this.PreviousButton_Click;

            this.playPauseButton = new AppBarButton { Icon = new SymbolIcon(Symbol.Play), IsCompact = true };
            this.playPauseButton.Click += this.PlayPauseButton_Click;

            var nextButton = new AppBarButton { Icon = new SymbolIcon(Symbol.Next), IsCompact = true };
            nextButton.Click += this.NextButton_Click;

            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(previousButton);
            panel.Children.Add(this.playPauseButton);
            panel.Children.Add(nextButton);
            this.Content = panel;
        }

        /// <summary>
        /// Drive the given player from these controls and follow its play state.
        /// </summary>
        public void AttachToBackgroundAudio(BackgroundAudio audio)
        {
            // Unhooking the old player stops its later state changes from flipping this control's
            // icon and flag once it has been replaced; passing null leaves the buttons detached
            // and inert.
            if (this.backgroundAudio != null)
            {
                this.backgroundAudio.StateChanged -= this.BackgroundAudio_StateChanged;
            }

            this.backgroundAudio = audio;

            if (this.backgroundAudio != null)
            {
                this.backgroundAudio.StateChanged += this.BackgroundAudio_StateChanged;
            }
        }

        private void BackgroundAudio_StateChanged(object sender, BackgroundAudioStateChangeEventArgs e)
        {
            // Buffering counts as playing, so the button shows Pause while audio loads, and a
            // press during buffering pauses rather than resumes.
            this.isPlaying = e.NewState == BackgroundAudioState.Playing || e.NewState == BackgroundAudioState.Buffering;
            this.playPauseButton.Icon = new SymbolIcon(this.isPlaying ? Symbol.Pause : Symbol.Play);
        }

        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.backgroundAudio != null)
            {
                this.backgroundAudio.Previous();
            }
        }

        private void PlayPauseButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.backgroundAudio == null)
            {
                return;
            }

            // isPlaying starts false and only changes on StateChanged, so a press before the first
            // state event calls Resume.
            if (this.isPlaying)
            {
                this.backgroundAudio.Pause();
            }
            else
            {
                this.backgroundAudio.Resume();
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.backgroundAudio != null)
            {
                this.backgroundAudio.Next();
            }
        }
    }
}
