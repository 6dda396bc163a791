/*
 * Checks that settings written through iTFFSettings.Instance are read back by a newly built
 * iTFFSettings, so values must come from what was saved and not from the writing object. It also
 * checks that a Shortcut, used as a message filter, reacts only to hotkey messages that carry both
 * its window handle and its id. Finally it checks how a TrackSubmission is built from a played
 * track and which fields take part in its equality.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using iTunesFastForward.LastFM;
using Xunit;

namespace iTunesFastForward.Tests
{
    /// <summary>Settings kept in the user's settings file, hotkey messages and Last.fm submissions.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Window message number of a registered hotkey press, used to build the messages that
        /// Shortcut's filter inspects.
        /// </summary>
        const int WM_HOTKEY = 0x0312;

        public SettingsTests()
        {
            // xUnit creates a new instance for each test, so Fixture.Init runs before every test.
            Fixture.Init();
        }

        [Fact]
        public void ShortcutsAreReadBackFromTheSavedSettings()
        {
            iTFFSettings.Instance.SetShortCut(new Shortcut { Name = "PlayPause", Keys = Keys.P, Modifiers = Keys.Control | Keys.Alt, Representation = "Ctrl+Alt+P", Value = (int)Keys.P });
            iTFFSettings.Instance.SetShortCut(new Shortcut { Name = "Next", Keys = Keys.N, Value = (int)Keys.N });
            // Saving "Next" again with Keys.None replaces the earlier N binding, so reading it
            // back gives null instead of the first shortcut.
            iTFFSettings.Instance.SetShortCut(new Shortcut { Name = "Next", Keys = Keys.None });

            // A new instance instead of Instance, so these reads have to go through the saved
            // settings.
            var read = new iTFFSettings();
            Shortcut back = read.GetShortCut("PlayPause", new Shortcut());
            Assert.Equal(Keys.Control | Keys.Alt, back.Modifiers);
            Assert.Equal(Keys.P, back.Keys);
            Assert.Equal("Ctrl+Alt+P", back.Representation);
            Assert.Equal((int)Keys.P, back.Value);
            Assert.Null(read.GetShortCut("Next", new Shortcut()));

            // Unsetting the shortcut removes its saved entry, so a later read returns null just as
            // after a Keys.None save.
            iTFFSettings.Instance.UnsetShortCut(back);
            Assert.Null(new iTFFSettings().GetShortCut("PlayPause", new Shortcut()));
        }

        [Fact]
        public void TheLyricsWindowPlaceAndTheSubmissionQueueAreKept()
        {
            iTFFSettings.Instance.LyricsFormPointLocation = new Point(120, 45);
            // The queue is saved as a whole list and must come back with its one submission.
            iTFFSettings.Instance.LastFMSongsQueuedForSubmission = new List<TrackSubmission> { new TrackSubmission { Artist = "Nora Vale", TrackName = "Slow River", Seconds = 264 } };

            var read = new iTFFSettings();
            Assert.Equal(new Point(120, 45), read.LyricsFormPointLocation);
            Assert.Equal("Slow River", Assert.Single(read.LastFMSongsQueuedForSubmission).TrackName);
        }

        [Fact]
        public void AHotkeyMessageRaisesOnlyTheShortcutOfItsId()
        {
            var handle = new IntPtr(0x4242);
            // Both shortcuts share one window handle, so only the hotkey id passed in WParam tells
            // them apart.
            var play = new Shortcut { Handle = handle, HotKeyID = 0xC001 };
            var next = new Shortcut { Handle = handle, HotKeyID = 0xC002 };
            var pressed = new List<Shortcut>();
            play.KeyPressed += (s, e) => pressed.Add(play);
            next.KeyPressed += (s, e) => pressed.Add(next);

            Message message = Message.Create(handle, WM_HOTKEY, new IntPtr(0xC002), IntPtr.Zero);
            // PreFilterMessage returns true only for the shortcut that takes the message, here
            // next, whose id matches WParam 0xC002.
            bool byPlay = ((IMessageFilter)play).PreFilterMessage(ref message);
            bool byNext = ((IMessageFilter)next).PreFilterMessage(ref message);
            // Carries play's id but another handle, so the filter must check the handle as well as
            // the id.
            Message other = Message.Create(new IntPtr(0x4343), WM_HOTKEY, new IntPtr(0xC001), IntPtr.Zero);

            Assert.False(byPlay);
            Assert.True(byNext);
            Assert.False(((IMessageFilter)play).PreFilterMessage(ref other));
            // Only next's KeyPressed fired, and only once.
            Assert.Equal(new[] { next }, pressed);
        }

        [Fact]
        public void ASubmissionCopiesThePlayedTrackAndEqualityIgnoresWhenItStarted()
        {
            TrackSubmission played = TrackSubmission.FromIITTrack(Fixture.Track("Window Seat"));
            played.StartedPlayingDate = DateTime.Now;
            // Matches the played track in every field except a start time one hour later.
            var again = new TrackSubmission { Artist = "Nora Vale", TrackName = "Window Seat", Album = "Quiet Hours", Seconds = 198, TrackNumber = 2, StartedPlayingDate = DateTime.Now.AddHours(1) };

            // Equal despite different StartedPlayingDate values, while changing TrackNumber makes
            // them unequal.
            Assert.True(played.Equals(again));
            again.TrackNumber = 3;
            Assert.False(played.Equals(again));
            // A null track gives a null submission instead of an exception.
            Assert.Null(TrackSubmission.FromIITTrack(null));
        }
    }
}
