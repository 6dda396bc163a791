using System;
using System.Collections.Generic;
using iTunesLib;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using iTunesFastForward.Lyrics;
using System.ComponentModel;
using System.Drawing;

namespace iTunesFastForward
{
    partial class iTunesActions : IDisposable
    {
        private static iTunesActions _instance = null;
        public static iTunesActions Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access and kept for the life of the process.
                    _instance = new iTunesActions();
                }
                return _instance;
            }
        }

        //Events, exposed to the different forms
        public delegate void TrackEventHandler(object sender, TrackEventArgs e);
        private event TrackEventHandler TrackChanged;
        ///<summary>
        ///Current song changed
        ///</summary>
        public event TrackEventHandler TrackPlayedOrChanged
        {
            // The public event forwards to a private field so that the raise methods can check it
            // for null listeners.
            add { TrackChanged += value; }
            remove { TrackChanged -= value; }
        }

        public delegate void COMCallStateEventHandler(object sender, COMCallStateEventArgs e);
        private event COMCallStateEventHandler comCallStateChanged;
        ///<summary>
        ///If COM calls are enabled
        ///</summary>
        public event COMCallStateEventHandler COMCallStateChanged
        {
            add { comCallStateChanged += value; }
            remove { comCallStateChanged -= value; }
        }
        

        iTunesApp app = null;

        private iTunesActions()
        {
            app = new iTunesAppClass();
            app.OnPlayerPlayEvent += app_OnPlayerPlayEvent;
            app.OnCOMCallsEnabledEvent += app_OnCOMCallsEnabledEvent;
            app.OnCOMCallsDisabledEvent += app_OnCOMCallsDisabledEvent;
            app.OnAboutToPromptUserToQuitEvent += app_OnAboutToPromptUserToQuitEvent;
        }

        public void Dispose()
        {
            app.OnPlayerPlayEvent -= app_OnPlayerPlayEvent;
            app.OnCOMCallsEnabledEvent -= app_OnCOMCallsEnabledEvent;
            app.OnCOMCallsDisabledEvent -= app_OnCOMCallsDisabledEvent;
            app.OnAboutToPromptUserToQuitEvent -= app_OnAboutToPromptUserToQuitEvent;
            app = null;
        }
        
        public IITTrack PlayingTrack
        {
            get
            {
                try
                {
                    // Any exception from the COM call yields null, so callers must handle a null
                    // track.
                    return app.CurrentTrack;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public ITPlayerState PlayerState
        {
            get
            {
                return app.PlayerState;
            }
        }

        bool comCallDisabled = false;
        public bool COMCallDisabled
        {
            get { return comCallDisabled; }
            set { comCallDisabled = value; }
        }

        public int PlayerPosition
        {
            get
            {
                return app.PlayerPosition;
            }
        }

        public int SongRate
        {
            set
            {
                // Stars are stored as a rating of stars times 20, so 3 becomes 60. Reading divides
                // with integer truncation, so a stored 70 reads back as 3.
                app.CurrentTrack.Rating = value * 20;
            }
            get
            {
                return app.CurrentTrack.Rating / 20;
            }
        }

        public int Volume
        {
            get
            {
                return app.SoundVolume;
            }
            set
            {
                app.SoundVolume = value;
            }
        }

        public IITTrack[] SelectedTracks
        {
            get
            {
                // Null when nothing is selected. Otherwise the COM collection is copied into a
                // plain array.
                if (app.SelectedTracks == null)
                    return null;
                List<IITTrack> tracks = new List<IITTrack>();
                foreach (IITTrack track in app.SelectedTracks)
                {
                    tracks.Add(track);
                }
                return tracks.ToArray();
            }
        }

        #region iTunes events

        void app_OnCOMCallsEnabledEvent()
        {
            comCallDisabled = false;
            //Inform any listeners (preferences form, mainly)
            OnCOMCallStateChanged(false);
        }

        void app_OnCOMCallsDisabledEvent(ITCOMDisabledReason reason)
        {
            comCallDisabled = true;
            //Inform any listeners (preferences form, mainly)
            OnCOMCallStateChanged(true);
        }

        void app_OnAboutToPromptUserToQuitEvent()
        {
            //Close the helper app if iTunes closes
            Application.Exit();
        }

        void app_OnPlayerPlayEvent(object iTrack)
        {
            // The COM event passes the track as an untyped object.
            OnTrackChangedOrPlayed((IITTrack)iTrack);
        }
        #endregion

        #region app events

        /// <summary>
        /// Called when a track is played of changed
        /// </summary>
        /// <param name="track"></param>
        private void OnTrackChangedOrPlayed(IITTrack track)
        {
            if (TrackChanged != null)
            {
                TrackChanged(this, new TrackEventArgs() { Track = track });
            }
        }

        private void OnCOMCallStateChanged(bool disabled)
        {
            if (comCallStateChanged != null)
                comCallStateChanged(this, new COMCallStateEventArgs() { Disabled = disabled });
        }

        #endregion

        #region app functions

        /// <summary>
        /// Returns the path of the iTunes folder based on the location of the iTunes XML database
        /// </summary>
        /// <returns></returns>
        public string GetITunesFolder()
        {
            string[] parts = app.LibraryXMLPath.Split('\\');
            // Drops the last path segment, the XML file name, so "C:\a\b\lib.xml" gives "C:\a\b".
            // A path without a backslash yields an empty string.
            return string.Join("\\", parts, 0, parts.Length - 1);
        }
        
        /// <summary>
        /// Returns a List of available playlists
        /// </summary>
        /// <returns></returns>
        public List<IITPlaylist> GetPlaylists()
        {
            List<IITPlaylist> pls = new List<IITPlaylist>();
            foreach (IITSource source in app.Sources)
            {
                // Only library sources are listed; other source kinds are skipped.
                if (source.Kind == ITSourceKind.ITSourceKindLibrary)
                {
                    foreach (IITPlaylist playlist in source.Playlists)
                    {
                        pls.Add(playlist);
                    }
                }
            }
            return pls;
        }

        /// <summary>
        /// Toggles current playlist shuffle option on/off and returns its new value.
        /// </summary>
        /// <returns></returns>
        public bool ToggleShuffle()
        {
            app.CurrentPlaylist.Shuffle = !app.CurrentPlaylist.Shuffle;
            // Re-read from iTunes so that the returned value is what the player now holds.
            return app.CurrentPlaylist.Shuffle;
        }

        /// <summary>
        /// Toggles current volume mute option on/off and returns its new value.
        /// </summary>
        /// <returns></returns>
        public bool ToggleMute()
        {
            app.Mute = !app.Mute;
            return app.Mute;
        }

        /// <summary>
        /// Executes iTunes action
        /// </summary>
        /// <param name="action">String containing name of the action</param>
        public void DoAction(string action)
        {
            Type type = app.GetType();
            // action must name a public parameterless method of app's runtime type. An unknown
            // name makes GetMethod return null, and the Invoke call then throws
            // NullReferenceException.
            type.GetMethod(action).Invoke(app, null);
        }

        /// <summary>
        /// Applies an image to the selected song, optionally to all songs within the same album/artist
        /// </summary>
        /// <param name="worker">BackgroundWorker reporting the progress of the operation</param>
        /// <param name="track">Selected track</param>
        /// <param name="filePath">Image file path</param>
        /// <param name="applyForAllAlbum">Apply image to all songs within the same album/artist</param>
        public void SetImage(BackgroundWorker worker, IITTrack track, string filePath, bool applyForAllAlbum)
        {
            if (applyForAllAlbum)
            {
                worker.ReportProgress(5);
                List<IITTrack> tracks = new List<IITTrack>();
                foreach (IITTrack t in app.LibraryPlaylist.Tracks)
                {
                    //Search for matching tracks
                    if (t.Album == track.Album && t.Artist == track.Artist)
                    {
                        tracks.Add(t);
                    }
                }
                worker.ReportProgress(10);
                //Change the image for each track
                int i = 0;
                foreach (IITTrack t in tracks)
                {
                    SetImageForTrack(filePath, t);
                    // Progress runs from 10 towards 100 and never reaches 100 inside the loop.
                    // With 4 tracks it reports 10, 32, 55 and 77. An empty list skips the loop, so
                    // there is no division by zero.
                    worker.ReportProgress((int)(i * 90f / tracks.Count) + 10);
                    i++;
                }
            }
            else SetImageForTrack(filePath, track);


        }

        /// <summary>
        /// Actually changes a track's image
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="t"></param>
        private void SetImageForTrack(string filePath, IITTrack t)
        {
            //Erase pre-existing artwork
            while (t.Artwork.Count != 0)
                t.Artwork[1].Delete();
            //Add new artwork
            t.AddArtworkFromFile(filePath);
        }
        #endregion

        /// <summary>
        /// Gets all library file tracks without valid lyrics
        /// </summary>
        /// <param name="manager">Lyricsmanager to use</param>
        /// <returns></returns>
        public List<IITFileOrCDTrack> GetSongsWithoutLyrics(LyricsManager manager)
        {
            List<IITFileOrCDTrack> tracks = new List<IITFileOrCDTrack>();
            try
            {
                foreach (IITSource source in app.Sources)
                {
                    if (source.Kind == ITSourceKind.ITSourceKindLibrary)
                    {
                        foreach (IITPlaylist list in source.Playlists)
                        {
                            // The outer loops only check that the first library source has its
                            // library playlist, whatever its name. The tracks are then taken from
                            // LibraryPlaylist.
                            if (list.Kind == ITPlaylistKind.ITPlaylistKindLibrary)
                            {
                                foreach (IITTrack track in app.LibraryPlaylist.Tracks)
                                {
                                    if (track.Kind == ITTrackKind.ITTrackKindFile)
                                    {
                                        IITFileOrCDTrack fileTrack = (IITFileOrCDTrack)track;
                                        // A COM error on one track skips that track instead of
                                        // aborting the whole scan.
                                        try
                                        {
                                            if (!manager.LyricsExist(fileTrack))
                                                tracks.Add(fileTrack);
                                        }
                                        catch (COMException)
                                        {
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            catch (COMException)
            {
                // A COM error outside the per-track check returns null rather than a partial list,
                // so callers must tell null apart from empty.
                return null;
            }
            return tracks;
        }

        /// <summary>
        /// Deletes all lyrics from the library
        /// </summary>
        /// <param name="l">Lyricsmanager to use</param>
        public void DeleteAllLyrics(LyricsManager l)
        {
            foreach (IITTrack track in app.LibraryPlaylist.Tracks)
            {
                // Every library track is passed, whatever its kind.
                l.RemoveLyrics(track);
            }
        }

        /// <summary>
        /// Creates a new playlist, if there is already one with the same name, use this one instead
        /// </summary>
        /// <param name="name">The playlist's name</param>
        /// <returns></returns>
        public IITUserPlaylist CreatePlaylist(string name)
        {
            IITUserPlaylist list = null;
            foreach (IITSource source in app.Sources)
            {
                if (source.Kind == ITSourceKind.ITSourceKindLibrary)
                {
                    foreach (IITPlaylist l in source.Playlists)
                    {
                        if (l.Name == name)
                        {
                            // A same-named playlist that is not a user playlist makes this cast
                            // throw.
                            list = (IITUserPlaylist)l;
                            break;
                        }
                    }
                    // Only the first library source is searched.
                    break;
                }
            }
            if (list == null)
                list = (IITUserPlaylist)app.CreatePlaylist(name);
            return list;
        }

        /// <summary>
        /// Clears a playlist
        /// </summary>
        /// <param name="pl">The Playlist to clear</param>
        public void ClearPlaylist(IITPlaylist pl)
        {
            // The count is read once before the loop because each Delete shrinks the collection.
            // Index 1 is always removed because iTunes COM collections are 1-based, so the first
            // item is always at 1.
            for (int i = pl.Tracks.Count, j = 0; j < i; j++)
            {
                pl.Tracks[1].Delete();
            }
        }

        /// <summary>
        /// Returns a IITTrack from a track database id
        /// </summary>
        /// <param name="SourceID">Represents the library id to use, most of the time 1</param>
        /// <param name="PlaylistID">Represents the playlist id to use, most of the time 1</param>
        /// <param name="TrackID">Represents the track id</param>
        /// <param name="TrackDatabaseID">The track database id of the wished track</param>
        /// <returns></returns>
        public IITTrack GetTrackFromTrackDatabaseID(int SourceID, int PlaylistID, int TrackID, int TrackDatabaseID)
        {
            return (IITTrack)app.GetITObjectByID(SourceID, PlaylistID, TrackID, TrackDatabaseID);
        }
    }
}
