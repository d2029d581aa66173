using System;

namespace Fenvodex.Device
{
    /// <summary>
    /// State names are kept as plain strings, matching the string type of PreviousState and
    /// NewState. As static readonly fields rather than const, they are read at run time instead of
    /// being copied into the code that uses them.
    /// </summary>
    internal class BackgroundAudioState
    {
        /// <summary>
        /// Not playing anything.
        /// </summary>
        public static readonly string Stopped = "stopped";
        /// <summary>
        /// Loading a new track asynchronously.
        /// </summary>
        public static readonly string Buffering = "buffering";
        /// <summary>
        /// Playing a new track.
        /// </summary>
        public static readonly string Playing = "playing";
        /// <summary>
        /// Temporarily paused.
        /// </summary>
        public static readonly string Paused = "paused";
        /// <summary>
        /// No more audio to be played.
        /// </summary>
        public static readonly string Finished = "finished";
        /// <summary>
        /// Something bad happened.
        /// </summary>
        public static readonly string Failed = "failed";
    }

     /// <summary>
    /// PlaybackStateChange contains information related to the background audio play back state change event.
    /// </summary>
    public class BackgroundAudioStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// State of the audio before the relative event.
        /// </summary>
        public string PreviousState { get; set; }

        /// <summary>
        /// State of the audio after the event.
        /// </summary>
        public string NewState { get; set; }

        /// <summary>
        /// Corresponding audio item before the event.
        /// </summary>
        public BackgroundAudioPlaylistItem PreviousItem { get; set; }

        /// <summary>
        /// Corresponding audio item after the event.
        /// </summary>
        public BackgroundAudioPlaylistItem NewItem { get; set; }

        /// <summary>
        /// Corresponding index in the playlist before the play back state change event.
        /// </summary>
        public int PreviousIndex { get; set; }

        /// <summary>
        /// Corresponding index in the playlist after the play back state change event.
        /// </summary>
        public int NewIndex { get; set; }
    }
}
