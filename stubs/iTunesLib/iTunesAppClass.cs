// Part of the iTunes stand-in: the application object. Each iTunesAppClass is a connection to the
// one running player, as with iTunes' COM server, so the player's state is shared by all of them.
// The public methods that the interface lacks are the player's commands (Play, Pause, ...) and the
// moments that the person at iTunes brings about (a dialog, a selection, quitting).
using System;
using System.IO;
using System.Linq;

namespace iTunesLib
{
    public class iTunesAppClass : iTunesApp
    {
        static Library library;
        static Track current;
        static ITPlayerState state;
        static DateTime started;
        static int stoppedAt, volume = 100;
        static bool mute;
        static ITCollection<IITTrack> selection;
        static Action<object> playEvent;
        static Action enabledEvent, quitEvent;
        static Action<ITCOMDisabledReason> disabledEvent;

        public iTunesAppClass()
        {
            if (library == null)
                library = Library.Load(Environment.GetEnvironmentVariable("ITUNES_LIBRARY_XML"));
        }

        public event Action<object> OnPlayerPlayEvent { add { playEvent += value; } remove { playEvent -= value; } }
        public event Action OnCOMCallsEnabledEvent { add { enabledEvent += value; } remove { enabledEvent -= value; } }
        public event Action<ITCOMDisabledReason> OnCOMCallsDisabledEvent { add { disabledEvent += value; } remove { disabledEvent -= value; } }
        public event Action OnAboutToPromptUserToQuitEvent { add { quitEvent += value; } remove { quitEvent -= value; } }

        public IITTrack CurrentTrack { get { return current; } }
        public IITPlaylist CurrentPlaylist { get { return current == null ? null : current.Playlist; } }
        public ITPlayerState PlayerState { get { return state; } }
        public int PlayerPosition
        {
            get { return state == ITPlayerState.ITPlayerStatePlaying ? (int)(DateTime.Now - started).TotalSeconds : stoppedAt; }
        }
        public int SoundVolume { get { return volume; } set { volume = Math.Max(0, Math.Min(100, value)); } }
        public bool Mute { get { return mute; } set { mute = value; } }
        public ITCollection<IITTrack> SelectedTracks { get { return selection; } }
        public string LibraryXMLPath
        {
            get { return Library.WindowsPath(Path.GetFullPath(Environment.GetEnvironmentVariable("ITUNES_LIBRARY_XML"))); }
        }
        public ITCollection<IITSource> Sources { get { return new ITCollection<IITSource>(new[] { new Source(library) }); } }
        public IITPlaylist LibraryPlaylist { get { return library.Master; } }

        public IITPlaylist CreatePlaylist(string playlistName)
        {
            var playlist = new UserPlaylist(library) { Name = playlistName };
            library.Playlists.Add(playlist);
            return playlist;
        }

        /// <summary>The library track whose Track ID is databaseID, or null.</summary>
        public object GetITObjectByID(int sourceID, int playlistID, int trackID, int databaseID)
        {
            var entry = library.Master.Items.FirstOrDefault(e => e.ID == databaseID);
            return entry == null ? null : library.Wrap(entry, library.Master);
        }

        #region player commands
        /// <summary>Plays the current track, or the library's first one.</summary>
        public void Play()
        {
            if (current == null)
                current = (Track)library.Master.Tracks.FirstOrDefault();
            if (current != null && state != ITPlayerState.ITPlayerStatePlaying)
                Start(stoppedAt);
        }

        public void Pause()
        {
            stoppedAt = PlayerPosition;
            state = ITPlayerState.ITPlayerStateStopped;
        }

        public void PlayPause()
        {
            if (state == ITPlayerState.ITPlayerStatePlaying)
                Pause();
            else
                Play();
        }

        public void Stop()
        {
            state = ITPlayerState.ITPlayerStateStopped;
            stoppedAt = 0;
        }

        public void NextTrack() { Skip(1); }

        public void PreviousTrack() { Skip(-1); }

        /// <summary>Moves along the current playlist; a playing player plays the new track.</summary>
        static void Skip(int step)
        {
            if (current == null)
                return;
            var items = current.Playlist.Items;
            int index = items.IndexOf(current.Entry) + step;
            if (index < 0 || index >= items.Count)
                return;
            current = (Track)library.Wrap(items[index], current.Playlist);
            stoppedAt = 0;
            if (state == ITPlayerState.ITPlayerStatePlaying)
                Start(0);
        }

        static void Start(int position)
        {
            state = ITPlayerState.ITPlayerStatePlaying;
            started = DateTime.Now.AddSeconds(-position);
            if (playEvent != null)
                playEvent(current);
        }
        #endregion

        #region what the person at iTunes does
        /// <summary>Plays a track of a playlist, as a double click on it does.</summary>
        public void PlayTrack(IITTrack track)
        {
            current = (Track)track;
            Start(0);
        }

        public void SelectTracks(params IITTrack[] tracks)
        {
            selection = tracks.Length == 0 ? null : new ITCollection<IITTrack>(tracks);
        }

        /// <summary>A modal dialog opens: iTunes takes no COM calls until it closes.</summary>
        public void OpenDialog()
        {
            if (disabledEvent != null)
                disabledEvent(ITCOMDisabledReason.ITCOMDisabledReasonDialog);
        }

        public void CloseDialog()
        {
            if (enabledEvent != null)
                enabledEvent();
        }

        /// <summary>The person quits iTunes, which first tells its COM clients.</summary>
        public void UserQuits()
        {
            if (quitEvent != null)
                quitEvent();
        }
        #endregion
    }
}
