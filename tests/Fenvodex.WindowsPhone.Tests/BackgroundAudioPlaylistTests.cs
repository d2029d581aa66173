/*
 * Checks how a background audio playlist reports its current track as the index moves from before
 * the first item, onto an item, and past the last one.
 */
using System;
using Fenvodex.Device;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class BackgroundAudioPlaylistTests
    {
        [Fact]
        public void CurrentItemIsNoneBeforePlayAndPastTheEnd()
        {
            // BackgroundAudio plays CurrentIndex + 1 after a track ends; past the end there is nothing left to play
            var playlist = new BackgroundAudioPlaylist
            {
                new BackgroundAudioPlaylistItem { Id = "a", AudioUri = new Uri("http://audio.example/a.mp3") },
                new BackgroundAudioPlaylistItem { Id = "b", AudioUri = new Uri("http://audio.example/b.mp3") },
            };

            // A new playlist starts at index -1, so no item is current until an index is set.
            Assert.Equal(-1, playlist.CurrentIndex);
            Assert.Null(playlist.CurrentItem);

            playlist.CurrentIndex = 1;
            Assert.Equal("b", playlist.CurrentItem.Id);

            // Index 2 equals the item count, so one past the end must give null rather than throw.
            playlist.CurrentIndex = 2;
            Assert.Null(playlist.CurrentItem);
        }
    }
}
