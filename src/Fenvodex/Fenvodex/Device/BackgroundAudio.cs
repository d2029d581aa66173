/*
 * Plays a playlist of audio clips through one XAML MediaElement and keeps the system media
 * transport controls in step with it. Initialize must run before any playback call because it
 * creates the element and hooks its events, and SetPlaylist must run before Play because Play and
 * every event handler read the playlist. Play moves the playlist's current index, sets the
 * element's source and starts playback. Element state changes are mapped to string states and
 * reported through StateChanged, and an ended or failed clip moves playback on to the next index.
 * Next and Previous buttons are passed to the active web app's JavaScript bridge, and each opened
 * clip refreshes the system display's artist, title and thumbnail.
 */
using Fenvodex.Utils;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.Foundation.Diagnostics;
using Windows.Media;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Threading.Tasks;

namespace Fenvodex.Device
{
    public class BackgroundAudio
    {
        /// <summary>
        /// Stays null until Initialize runs, so Play and the transport methods must not be called
        /// before then.
        /// </summary>
        private MediaElement mediaElement;
        private SystemMediaTransportControls systemControls;
        private BackgroundAudioPlaylist playlist;
        /// <summary>
        /// Last state reported through StateChanged; new states are compared against it so that
        /// repeats are not reported twice.
        /// </summary>
        private string currentPlayState;
        /// <summary>
        /// Static, so every instance shares one copy, which is loaded on first use in
        /// UpdateSystemControlsSongInfo.
        /// </summary>
        private static StorageFile sampleFile;

        /// <summary>
        /// Event fired when the player state changes.
        /// </summary>
        public event EventHandler<BackgroundAudioStateChangeEventArgs> StateChanged;

        /// <summary>
        /// Gets the media playing in the background.
        /// </summary>
        public MediaElement MediaElement
        {
            get { return this.mediaElement; }
        }

        /// <summary>
        /// Gets the playlist used in the background player.
        /// </summary>
        public BackgroundAudioPlaylist Playlist
        {
            get { return this.playlist; }
        }

        /// <summary>
        /// The duration of the current audio clip, in milliseconds.
        /// </summary>
        public double Duration
        {
            get
            {
                // Stays 0 when Initialize has not yet created the element.
                double duration = 0d;

                if (this.MediaElement != null)
                {
                    duration = this.MediaElement.NaturalDuration.TimeSpan.TotalMilliseconds;
                }

                return duration;
            }
        }

        /// <summary>
        /// The current playback position of the current audio clip, in milliseconds.
        /// </summary>
        public double Position
        {
            get
            {
                // Stays 0 when Initialize has not yet created the element.
                double position = 0d;

                if (this.MediaElement != null)
                {
                    position = this.MediaElement.Position.TotalMilliseconds;
                }

                return position;
            }
        }

        public void Initialize()
        {
            // Every call resets the reported state, but the null checks below stop repeated calls
            // from adding the event handlers a second time.
            this.currentPlayState = BackgroundAudioState.Stopped;

            if (this.mediaElement == null)
            {
                this.mediaElement = new MediaElement();
                // Lets the clip keep playing while the app is in the background.
                this.mediaElement.AudioCategory = AudioCategory.BackgroundCapableMedia;
                this.mediaElement.CurrentStateChanged += this.MediaElement_CurrentStateChanged;
                this.mediaElement.MediaOpened += this.MediaElement_MediaOpened;
                this.mediaElement.MediaEnded += this.MediaElement_MediaEnded;
                this.mediaElement.MediaFailed += this.MediaElement_MediaFailed;
            }

            if (this.systemControls == null)
            {
                // Bound to the current view, so this needs to run on a thread that has one.
                this.systemControls = SystemMediaTransportControls.GetForCurrentView();
                this.systemControls.ButtonPressed += this.SystemControls_ButtonPressed;

                this.systemControls.IsPlayEnabled = true;
                this.systemControls.IsPauseEnabled = true;
                this.systemControls.IsStopEnabled = true;
                this.systemControls.IsNextEnabled = true;
                this.systemControls.IsPreviousEnabled = true;
            }
        }

        public void SetPlaylist(BackgroundAudioPlaylist newPlaylist)
        {
            this.playlist = newPlaylist;
        }

        public void Play(int index = 0)
        {
            // Asking for the clip already selected resumes it without reloading it: Play(0) while
            // clip 0 is paused simply continues from the paused position.
            if (playlist.CurrentIndex == index)
            {
                this.Resume();
            }
            else
            {
                // Clears the old source first so the previous clip stops before the index moves.
                this.mediaElement.Source = null;
                int previousIndex = playlist.CurrentIndex;
                BackgroundAudioPlaylistItem previousItem = playlist.CurrentItem;
                string previousPlayState = currentPlayState;
                this.playlist.CurrentIndex = index;
                // If the playlist gives no item for the new index, the source stays cleared and no
                // event is raised.
                if (this.playlist.CurrentItem != null)
                {
                    // Buffering is reported before the source is set, so listeners learn about the
                    // new index and item at once. When the element then reports Opening, that also
                    // maps to Buffering, so no second event follows.
                    currentPlayState = BackgroundAudioState.Buffering;
                    if (this.StateChanged != null)
                    {
                        StateChanged(this, new BackgroundAudioStateChangeEventArgs()
                        {
                            PreviousState = previousPlayState,
                            NewState = currentPlayState,
                            PreviousIndex = previousIndex,
                            NewIndex = this.playlist.CurrentIndex,
                            PreviousItem = previousItem,
                            NewItem = this.playlist.CurrentItem
                        });
                    }
                    this.mediaElement.Source = this.playlist.CurrentItem.AudioUri;
                    this.Resume();


                }
            }
        }

        /// <summary>
        /// The display is refreshed only after the element has opened the new source.
        /// </summary>
        private async void MediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            await UpdateSystemControlsSongInfo();
        }

        private void MediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            Logger.Info("MediaElement.MediaFailed", this.playlist.CurrentItem == null ? null : this.playlist.CurrentItem.AudioUri);
            if (this.StateChanged != null)
            {
                StateChanged(this, new BackgroundAudioStateChangeEventArgs()
                {
                    PreviousState = currentPlayState,
                    NewState = BackgroundAudioState.Failed,
                    PreviousIndex = playlist.CurrentIndex,
                    NewIndex = playlist.CurrentIndex,
                    PreviousItem = playlist.CurrentItem,
                    NewItem = playlist.CurrentItem
                });
            }
            // The failed clip is skipped: a failure at index 2 goes on to index 3.
            // currentPlayState is not set to Failed here, so the next state change is compared
            // with the state held before the failure.
            this.Play(this.playlist.CurrentIndex + 1);
        }

        private void MediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            Logger.Info("MediaElement.MediaEnded", this.playlist.CurrentItem == null ? null : this.playlist.CurrentItem.AudioUri);
            if (this.StateChanged != null)
            {
                StateChanged(this, new BackgroundAudioStateChangeEventArgs()
                {
                    PreviousState = currentPlayState,
                    NewState = BackgroundAudioState.Finished,
                    PreviousIndex = playlist.CurrentIndex,
                    NewIndex = playlist.CurrentIndex,
                    PreviousItem = playlist.CurrentItem,
                    NewItem = playlist.CurrentItem
                });
            }
            // Moves playback on by one index, for example from 4 to 5, after raising Finished.
            this.Play(this.playlist.CurrentIndex + 1);
        }

        private void MediaElement_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
            // Closed, Stopped and any unlisted state all count as Stopped. Only Closed, Playing,
            // Paused and Stopped update the system controls' status.
            string playState = BackgroundAudioState.Stopped;
            switch (this.mediaElement.CurrentState)
            {
                case Windows.UI.Xaml.Media.MediaElementState.Closed:
                    this.systemControls.PlaybackStatus = MediaPlaybackStatus.Closed;
                    break;
                case Windows.UI.Xaml.Media.MediaElementState.Opening:
                    playState = BackgroundAudioState.Buffering;
                    break;
                case Windows.UI.Xaml.Media.MediaElementState.Buffering:
                    playState = BackgroundAudioState.Buffering;
                    break;
                case Windows.UI.Xaml.Media.MediaElementState.Playing:
                    playState = BackgroundAudioState.Playing;
                    this.systemControls.PlaybackStatus = MediaPlaybackStatus.Playing;
                    break;
                case Windows.UI.Xaml.Media.MediaElementState.Paused:
                    playState = BackgroundAudioState.Paused;
                    this.systemControls.PlaybackStatus = MediaPlaybackStatus.Paused;
                    break;
                case Windows.UI.Xaml.Media.MediaElementState.Stopped:
                    this.systemControls.PlaybackStatus = MediaPlaybackStatus.Stopped;
                    break;
                default:
                    break;
            }
            Logger.Info("MediaElement.CurrentStateChanged", this.mediaElement.CurrentState, playState);
            // Opening followed by Buffering maps to Buffering twice, so only the first of the two
            // raises StateChanged.
            if (!String.Equals(currentPlayState, playState))
            {
                string previousPlayState = currentPlayState;
                currentPlayState = playState;
                if (this.StateChanged != null)
                {
                    StateChanged(this, new BackgroundAudioStateChangeEventArgs()
                    {
                        PreviousState = previousPlayState,
                        NewState = currentPlayState,
                        PreviousIndex = playlist.CurrentIndex,
                        NewIndex = playlist.CurrentIndex,
                        PreviousItem = playlist.CurrentItem,
                        NewItem = playlist.CurrentItem
                    });
                }
            }
        }

        private void SystemControls_ButtonPressed(SystemMediaTransportControls sender, SystemMediaTransportControlsButtonPressedEventArgs args)
        {
            // Each method called here sends its work to the UI thread itself, so this handler does
            // no thread switching of its own.
            switch (args.Button)
            {
                case SystemMediaTransportControlsButton.Play:
                    this.Resume();
                    break;
                case SystemMediaTransportControlsButton.Pause:
                    this.Pause();
                    break;
                case SystemMediaTransportControlsButton.Stop:
                    this.Stop();
                    break;
                case SystemMediaTransportControlsButton.Previous:
                    this.Previous();
                    break;
                case SystemMediaTransportControlsButton.Next:
                    this.Next();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// async void, so callers cannot await it or catch its exceptions. The same holds for
        /// Pause, Seek, Stop, Next and Previous.
        /// </summary>
        public async void Resume()
        {
            await App.RunOnUIThread(() => this.mediaElement.Play());
        }

        public async void Pause()
        {
            await App.RunOnUIThread(() => this.mediaElement.Pause());
        }

        public async void Seek(double time)
        {
            // Takes milliseconds, the same unit that Position and Duration return.
            await App.RunOnUIThread(() => this.mediaElement.Position = TimeSpan.FromMilliseconds(time));
        }

        public async void Stop()
        {
            await App.RunOnUIThread(() => this.mediaElement.Stop());
        }

        public async void Next()
        {
            await App.RunOnUIThread(async () =>
                {
                    // Nothing happens when no bridge is active. This class does not move the
                    // playlist index for Next.
                    if (App.ActiveWebAppJavaScriptBridge != null) await App.ActiveWebAppJavaScriptBridge.AudioNext();
                });
        }

        public async void Previous()
        {
            await App.RunOnUIThread(async () =>
                {
                    // As with Next, the bridge handles the step back and nothing happens without a
                    // bridge.
                    if (App.ActiveWebAppJavaScriptBridge != null) await App.ActiveWebAppJavaScriptBridge.AudioPrevious();
                });
        }

        private async Task UpdateSystemControlsSongInfo()
        {
            try
            {
                var du = this.systemControls.DisplayUpdater;

                // With no current item the display is cleared rather than left showing the
                // previous clip.
                if (this.playlist.CurrentItem == null)
                {
                    du.ClearAll();
                    du.Update();
                    return;
                }

                if (sampleFile == null)
                {
                    var installFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;
                    sampleFile = await installFolder.GetFileAsync(@"Assets\SampleAudio.mp3");
                }
                // Fills the display properties from the bundled sample file as music. The artist,
                // title and thumbnail lines below then replace its values with the current item's.
                await du.CopyFromFileAsync(MediaPlaybackType.Music, sampleFile);
                du.Update();

                du.MusicProperties.Artist = this.playlist.CurrentItem.Artist;
                du.MusicProperties.Title = this.playlist.CurrentItem.Title;
                // A null thumbnail clears any image left from the previous item.
                du.Thumbnail = (this.playlist.CurrentItem.ImageUri == null) ? null : RandomAccessStreamReference.CreateFromUri(this.playlist.CurrentItem.ImageUri);

                du.Update();

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a missing asset or a bad image URI
                // leaves the display out of date instead of escaping the async void MediaOpened
                // handler.
                Logger.Warn("Exception caught in UpdateSystemControlsSongInfo: {0}", ex);
            }
        }
    }
}
