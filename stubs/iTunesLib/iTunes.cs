// Stand-in for iTunes' COM type library (iTunesLib). iTunes is a Windows host program that these
// machines lack, so this assembly takes the name of its interop assembly (Interop.iTunesLib) and
// offers only the members that iTunesFastForward calls. It reads the library from the XML library
// file that iTunes writes, at the path in the environment variable ITUNES_LIBRARY_XML, and keeps
// every change in memory. Like iTunes on Windows, it hands out paths with backslashes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace iTunesLib
{
    public enum ITPlayerState { ITPlayerStateStopped, ITPlayerStatePlaying }
    public enum ITTrackKind { ITTrackKindFile, ITTrackKindURL }
    public enum ITSourceKind { ITSourceKindLibrary }
    public enum ITPlaylistKind { ITPlaylistKindLibrary, ITPlaylistKindUser }
    public enum ITCOMDisabledReason { ITCOMDisabledReasonDialog }

    public interface iTunesApp
    {
        IITTrack CurrentTrack { get; }
        ITPlayerState PlayerState { get; }
        int PlayerPosition { get; }
        int SoundVolume { get; set; }
        bool Mute { get; set; }
        ITCollection<IITTrack> SelectedTracks { get; }
        string LibraryXMLPath { get; }
        ITCollection<IITSource> Sources { get; }
        IITPlaylist CurrentPlaylist { get; }
        IITPlaylist LibraryPlaylist { get; }
        IITPlaylist CreatePlaylist(string playlistName);
        object GetITObjectByID(int sourceID, int playlistID, int trackID, int databaseID);
        event Action<object> OnPlayerPlayEvent;
        event Action OnCOMCallsEnabledEvent;
        event Action<ITCOMDisabledReason> OnCOMCallsDisabledEvent;
        event Action OnAboutToPromptUserToQuitEvent;
    }

    public interface IITTrack
    {
        string Name { get; }
        string Artist { get; }
        string Album { get; }
        ITTrackKind Kind { get; }
        /// <summary>Length in seconds.</summary>
        int Duration { get; }
        int TrackNumber { get; }
        /// <summary>0 to 100, 20 a star.</summary>
        int Rating { get; set; }
        ITCollection<IITArtwork> Artwork { get; }
        void AddArtworkFromFile(string filePath);
        /// <summary>Removes the track from the playlist it was reached through.</summary>
        void Delete();
    }

    public interface IITFileOrCDTrack : IITTrack
    {
        string Location { get; }
        string Lyrics { get; set; }
    }

    public interface IITPlaylist
    {
        string Name { get; }
        ITPlaylistKind Kind { get; }
        ITCollection<IITTrack> Tracks { get; }
        bool Shuffle { get; set; }
    }

    public interface IITUserPlaylist : IITPlaylist
    {
    }

    public interface IITSource
    {
        ITSourceKind Kind { get; }
        ITCollection<IITPlaylist> Playlists { get; }
    }

    public interface IITArtwork
    {
        void Delete();
    }

    /// <summary>A collection as iTunes hands them out: a snapshot, indexed from 1.</summary>
    public class ITCollection<T> : IEnumerable<T>
    {
        readonly List<T> items;

        internal ITCollection(IEnumerable<T> items)
        {
            this.items = new List<T>(items);
        }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index - 1]; } }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
