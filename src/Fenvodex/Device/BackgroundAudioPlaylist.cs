using System;
using System.Collections.Generic;

namespace Fenvodex.Device
{
    /// <summary>
    /// An item in the background audio playlist.
    /// </summary>
    public class BackgroundAudioPlaylistItem
    {
        /// <summary>
        /// The URI of the audio to be played.
        /// </summary>
        public Uri AudioUri { get; set; }

        /// <summary>
        /// The artist of the audio.
        /// </summary>
        public string Artist { get; set; }

        /// <summary>
        /// An ID that can be used by apps to distinguish between different play sessions.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The title of the audio.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The URI of the image for the audio.
        /// </summary>
        public Uri ImageUri { get; set; }

        /// <summary>
        /// The URI where the user can get more information about the audio.
        /// </summary>
        public Uri ItemUri { get; set; }

        /// <summary>
        /// A Fenvodex route to perform when users tap a button to go to the item for the audio.
        /// </summary>
        public string FlipRoute { get; set; }
    }

    /// <summary>
    /// A playlist of audio that can be played by your app.
    /// </summary>
    public class BackgroundAudioPlaylist : List<BackgroundAudioPlaylistItem>
    {
        public BackgroundAudioPlaylist()
        {
            // -1 means no item is current, so a new playlist starts with nothing selected.
            CurrentIndex = -1;
        }

        /// <summary>
        /// The current index in the playlist of audio that is playing.
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// The current item in the playlist of audio.
        /// </summary>
        public BackgroundAudioPlaylistItem CurrentItem
        {
            get
            {
                // Any index outside 0..Count-1 gives null instead of throwing. That includes -1
                // and an index left stale after items are removed. CurrentIndex itself is never
                // clamped.
                return CurrentIndex >= 0 && CurrentIndex < Count ? this[CurrentIndex] : null;
            }
        }
    }
}
