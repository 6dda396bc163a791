/*
 * Drives iTunesActions.Instance while a separate iTunesAppClass acts as the user would: playing,
 * selecting, opening dialogs and quitting. Each test checks what iTunesActions reports or changes,
 * covering player controls, selection, forwarded events, playlists, artwork and lyrics. Results
 * are read back through Fixture.Track and fresh iTunesAppClass objects, so the assertions see the
 * library's state and not just the values iTunesActions returns.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTunesFastForward.Lyrics;
using iTunesLib;
using Xunit;

namespace iTunesFastForward.Tests
{
    /// <summary>iTunesActions on the iTunes stand-in, the app playing the person at iTunes.</summary>
    public class iTunesActionsTests
    {
        /// <summary>
        /// The singleton under test, so every test goes through the same instance and its event
        /// subscriptions.
        /// </summary>
        readonly iTunesActions actions;
        /// <summary>
        /// A second handle on the player, through which tests act as the user.
        /// </summary>
        readonly iTunesAppClass person;

        public iTunesActionsTests()
        {
            Fixture.Init();
            actions = iTunesActions.Instance;
            person = new iTunesAppClass();
        }

        [Fact]
        public void ControlsThePlayer()
        {
            person.PlayTrack(Fixture.Track("Paper Boats"));
            Assert.Equal("Paper Boats", actions.PlayingTrack.Name);
            Assert.Equal(ITPlayerState.ITPlayerStatePlaying, actions.PlayerState);

            // SongRate counts stars and the stored rating is 20 per star: 4 stars gives 80.
            actions.SongRate = 4;
            Assert.Equal(80, Fixture.Track("Paper Boats").Rating);
            Assert.Equal(4, actions.SongRate);
            actions.Volume = 35;
            Assert.Equal(35, actions.Volume);
            // Each toggle returns the new state, so a second toggle returns the opposite; mute is
            // off here, so the first toggle returns true.
            bool shuffle = actions.ToggleShuffle();
            Assert.Equal(!shuffle, actions.ToggleShuffle());
            Assert.True(actions.ToggleMute());
            Assert.False(actions.ToggleMute());

            // DoAction takes a command name as a string; NextTrack after Paper Boats lands on Last
            // Lantern.
            actions.DoAction("NextTrack");
            Assert.Equal("Last Lantern", actions.PlayingTrack.Name);
            // After Pause the player state is reported as Stopped.
            actions.DoAction("Pause");
            Assert.Equal(ITPlayerState.ITPlayerStateStopped, actions.PlayerState);
            actions.DoAction("Stop");
            Assert.Equal(0, actions.PlayerPosition);
        }

        [Fact]
        public void SelectedTracksAreNullUntilTracksAreSelected()
        {
            // An empty selection yields null, not an empty collection.
            person.SelectTracks();
            Assert.Null(actions.SelectedTracks);
            person.SelectTracks(Fixture.Track("Slow River"), Fixture.Track("Window Seat"));
            Assert.Equal(new[] { "Slow River", "Window Seat" }, actions.SelectedTracks.Select(t => t.Name));
        }

        [Fact]
        public void PassesOnThePlayersEvents()
        {
            var played = new List<string>();
            var disabled = new List<bool>();
            iTunesActions.TrackEventHandler onTrack = (s, e) => played.Add(e.Track.Name);
            iTunesActions.COMCallStateEventHandler onState = (s, e) => disabled.Add(e.Disabled);
            actions.TrackPlayedOrChanged += onTrack;
            actions.COMCallStateChanged += onState;

            person.PlayTrack(Fixture.Track("Slow River"));
            // While a dialog is open, COM calls are reported as disabled; the state event fires
            // true on opening and false on closing.
            person.OpenDialog();
            Assert.True(actions.COMCallDisabled);
            person.CloseDialog();

            // Removing the handlers stops the shared instance from writing into this test's lists
            // after it ends.
            actions.TrackPlayedOrChanged -= onTrack;
            actions.COMCallStateChanged -= onState;
            Assert.Equal(new[] { "Slow River" }, played);
            Assert.Equal(new[] { true, false }, disabled);
            Assert.False(actions.COMCallDisabled);
        }

        [Fact]
        public void ITunesQuittingEndsTheProgram()
        {
            var window = new Form();
            bool ended = true;
            // Ticks on the UI thread once Application.Run pumps messages, then makes the user quit
            // iTunes.
            var quit = new Timer { Interval = 100 };
            quit.Tick += (s, e) => { quit.Stop(); person.UserQuits(); };
            var giveUp = new Timer { Interval = 5000 };
            // If the program has not ended within five seconds, this marks failure and closes the
            // window so Application.Run returns.
            giveUp.Tick += (s, e) => { ended = false; window.Close(); };
            quit.Start();
            giveUp.Start();

            // Returns when the message loop ends, whether from iTunes quitting or from the give-up
            // timer.
            Application.Run(window);

            giveUp.Dispose();
            quit.Dispose();
            Assert.True(ended);
        }

        [Fact]
        public void CreatePlaylistReusesAPlaylistOfThatName()
        {
            int count = actions.GetPlaylists().Count;
            // A unique name so this call has to create a new playlist.
            IITUserPlaylist created = actions.CreatePlaylist("Workout " + Guid.NewGuid());

            Assert.Same(created, actions.CreatePlaylist(created.Name));
            Assert.Same(actions.GetPlaylists().First(p => p.Name == "Road Trip"), actions.CreatePlaylist("Road Trip"));
            // Only the first call added a playlist; the calls with existing names added none.
            Assert.Equal(count + 1, actions.GetPlaylists().Count);
            Assert.Equal(new[] { "Library", "Music", "Road Trip", "Evening" }, actions.GetPlaylists().Take(4).Select(p => p.Name));
        }

        [Fact]
        public void ClearPlaylistLeavesTheLibrarysTracks()
        {
            IITPlaylist music = actions.GetPlaylists().First(p => p.Name == "Music");
            // Counted through a new app object, so the number comes from the library itself.
            int library = new iTunesAppClass().LibraryPlaylist.Tracks.Count;

            actions.ClearPlaylist(music);

            Assert.Equal(0, music.Tracks.Count);
            // Clearing empties the playlist but removes nothing from the library.
            Assert.Equal(library, new iTunesAppClass().LibraryPlaylist.Tracks.Count);
        }

        [Fact]
        public void FindsATrackByItsDatabaseID()
        {
            Assert.Equal("Window Seat", actions.GetTrackFromTrackDatabaseID(1, 1, 202, 202).Name);
            // Ids that match no track give null instead of an exception.
            Assert.Null(actions.GetTrackFromTrackDatabaseID(1, 1, 999, 999));
        }

        [Fact]
        public void SetImagePutsTheImageOnOneTrackOrItsWholeAlbum()
        {
            string image = Path.Combine(Fixture.Root, "cover.png");
            // Writes a small image file under the fixture root.
            File.WriteAllBytes(image, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' });
            var progress = new ConcurrentQueue<int>();
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (s, e) => progress.Enqueue(e.ProgressPercentage);
            IITTrack lantern = Fixture.Track("Last Lantern");

            actions.SetImage(worker, lantern, image, false);
            // A second call for the same track adds no second artwork.
            actions.SetImage(worker, lantern, image, false);
            Assert.Equal(1, lantern.Artwork.Count);
            Assert.Equal(0, Fixture.Track("Morning Road").Artwork.Count);

            // With the album flag set, the image goes on every track of Morning Road's album and
            // on no other track.
            actions.SetImage(worker, Fixture.Track("Morning Road"), image, true);
            Assert.All(new[] { "Morning Road", "Paper Boats", "Last Lantern" }, name => Assert.Equal(1, Fixture.Track(name).Artwork.Count));
            Assert.Equal(0, Fixture.Track("Slow River").Artwork.Count);
            // Progress reports may arrive asynchronously, so this waits up to about one second for
            // all five; sorting removes any dependence on their order.
            for (int i = 0; i < 100 && progress.Count < 5; i++)
                System.Threading.Thread.Sleep(10);
            Assert.Equal(new[] { 5, 10, 10, 40, 70 }, progress.OrderBy(p => p));
        }

        [Fact]
        public void ListsAndDeletesTheLibrarysLyrics()
        {
            var manager = new LyricsManager { SaveToTags = true };
            var river = (IITFileOrCDTrack)Fixture.Track("Slow River");
            river.Lyrics = "Slow river, take your time";

            List<IITFileOrCDTrack> without = actions.GetSongsWithoutLyrics(manager);
            Assert.DoesNotContain("Slow River", without.Select(t => t.Name));
            Assert.Contains("Window Seat", without.Select(t => t.Name));
            // A library whose music playlist has another name, as in another language.
            IITPlaylist music = actions.GetPlaylists().First(p => p.Name == "Music");
            // Renamed through reflection; the count must stay the same, so the music playlist
            // cannot be looked up by its name.
            music.GetType().GetProperty("Name").SetValue(music, "Musik");
            try { Assert.Equal(without.Count, actions.GetSongsWithoutLyrics(manager).Count); }
            finally { music.GetType().GetProperty("Name").SetValue(music, "Music"); }

            actions.DeleteAllLyrics(manager);
            // After deletion all five library songs count as lacking lyrics, and Slow River's
            // lyrics are an empty string.
            Assert.Equal(5, actions.GetSongsWithoutLyrics(manager).Count);
            Assert.Equal("", river.Lyrics);
        }
    }
}
