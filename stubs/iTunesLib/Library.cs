// Part of the iTunes stand-in: the library read from iTunes' XML library file (a property list
// with a Tracks dictionary and a Playlists array), and its tracks, playlists and artwork.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace iTunesLib
{
    /// <summary>One track of the library; the playlists hold these.</summary>
    class Entry
    {
        public int ID, Duration, TrackNumber, Rating;
        public string Name, Artist, Album, Location, Lyrics;
        public ITTrackKind Kind;
        public List<IITArtwork> Artwork = new List<IITArtwork>();
    }

    class Library
    {
        public Playlist Master;
        public List<Playlist> Playlists = new List<Playlist>();

        public static Library Load(string path)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
            XElement plist;
            using (var reader = XmlReader.Create(path, settings))
                plist = XElement.Load(reader);
            var root = (Dictionary<string, object>)Value(plist.Elements().First());
            var entries = new Dictionary<long, Entry>();
            foreach (Dictionary<string, object> t in ((Dictionary<string, object>)root["Tracks"]).Values)
            {
                var e = new Entry
                {
                    ID = (int)(long)t["Track ID"],
                    Name = Get<string>(t, "Name"),
                    Artist = Get<string>(t, "Artist"),
                    Album = Get<string>(t, "Album"),
                    Duration = (int)(Get<long>(t, "Total Time") / 1000),
                    TrackNumber = (int)Get<long>(t, "Track Number"),
                    Rating = (int)Get<long>(t, "Rating"),
                    Kind = Get<string>(t, "Track Type") == "URL" ? ITTrackKind.ITTrackKindURL : ITTrackKind.ITTrackKindFile,
                    Location = Get<string>(t, "Location")
                };
                if (e.Kind == ITTrackKind.ITTrackKindFile && e.Location != null)
                    e.Location = WindowsPath(Uri.UnescapeDataString(e.Location.Substring("file://localhost".Length)));
                entries[e.ID] = e;
            }
            var library = new Library();
            foreach (Dictionary<string, object> p in (List<object>)root["Playlists"])
            {
                bool master = Get<bool>(p, "Master");
                var playlist = master ? new Playlist(library) : new UserPlaylist(library);
                playlist.Name = Get<string>(p, "Name");
                foreach (Dictionary<string, object> item in Get<List<object>>(p, "Playlist Items") ?? new List<object>())
                    playlist.Items.Add(entries[(long)item["Track ID"]]);
                if (master)
                    library.Master = playlist;
                library.Playlists.Add(playlist);
            }
            return library;
        }

        /// <summary>A path in the form iTunes gives on Windows: "/C:/a/b" is "C:\a\b", "/a/b" is "\a\b".</summary>
        public static string WindowsPath(string path)
        {
            if (path.Length > 2 && path[0] == '/' && path[2] == ':')
                path = path.Substring(1);
            return path.Replace('/', '\\');
        }

        static T Get<T>(Dictionary<string, object> dict, string key)
        {
            object value;
            return dict.TryGetValue(key, out value) ? (T)value : default(T);
        }

        static object Value(XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "dict":
                    var dict = new Dictionary<string, object>();
                    var children = e.Elements().ToList();
                    for (int i = 0; i + 1 < children.Count; i += 2)
                        dict[children[i].Value] = Value(children[i + 1]);
                    return dict;
                case "array": return e.Elements().Select(Value).ToList();
                case "integer": return long.Parse(e.Value);
                case "true": return true;
                case "false": return false;
                default: return e.Value;
            }
        }

        /// <summary>Deleting through the library playlist removes the track from every playlist.</summary>
        public void Remove(Entry entry, Playlist from)
        {
            foreach (var playlist in from == Master ? Playlists : new List<Playlist> { from })
                playlist.Items.Remove(entry);
        }

        public IITTrack Wrap(Entry entry, Playlist from)
        {
            // A URL track comes back here as a plain Track with no address, whereas iTunes hands
            // it out as an IITURLTrack that carries its URL.
            return entry.Kind == ITTrackKind.ITTrackKindFile ? new FileTrack(entry, from) : new Track(entry, from);
        }
    }

    class Playlist : IITPlaylist
    {
        public readonly Library Library;
        public readonly List<Entry> Items = new List<Entry>();

        public Playlist(Library library) { Library = library; }

        public string Name { get; set; }
        public ITPlaylistKind Kind
        {
            get { return this == Library.Master ? ITPlaylistKind.ITPlaylistKindLibrary : ITPlaylistKind.ITPlaylistKindUser; }
        }
        /// <summary>
        /// Shuffle is only stored in this stub, whereas setting it in iTunes also changes the order
        /// in which the playlist plays.
        /// </summary>
        public bool Shuffle { get; set; }
        public ITCollection<IITTrack> Tracks
        {
            get { return new ITCollection<IITTrack>(Items.Select(e => Library.Wrap(e, this))); }
        }
    }

    class UserPlaylist : Playlist, IITUserPlaylist
    {
        public UserPlaylist(Library library) : base(library) { }
    }

    class Source : IITSource
    {
        readonly Library library;

        public Source(Library library) { this.library = library; }

        public ITSourceKind Kind { get { return ITSourceKind.ITSourceKindLibrary; } }
        public ITCollection<IITPlaylist> Playlists { get { return new ITCollection<IITPlaylist>(library.Playlists); } }
    }

    /// <summary>A track as reached through one playlist.</summary>
    class Track : IITTrack
    {
        internal readonly Entry Entry;
        internal readonly Playlist Playlist;

        public Track(Entry entry, Playlist playlist)
        {
            Entry = entry;
            Playlist = playlist;
        }

        public string Name { get { return Entry.Name; } }
        public string Artist { get { return Entry.Artist; } }
        public string Album { get { return Entry.Album; } }
        public ITTrackKind Kind { get { return Entry.Kind; } }
        public int Duration { get { return Entry.Duration; } }
        public int TrackNumber { get { return Entry.TrackNumber; } }
        public int Rating { get { return Entry.Rating; } set { Entry.Rating = value; } }
        public ITCollection<IITArtwork> Artwork { get { return new ITCollection<IITArtwork>(Entry.Artwork); } }

        public void AddArtworkFromFile(string filePath)
        {
            Entry.Artwork.Add(new Artwork(Entry, File.ReadAllBytes(filePath)));
        }

        public void Delete()
        {
            Playlist.Library.Remove(Entry, Playlist);
        }
    }

    class FileTrack : Track, IITFileOrCDTrack
    {
        public FileTrack(Entry entry, Playlist playlist) : base(entry, playlist) { }

        public string Location { get { return Entry.Location; } }
        public string Lyrics { get { return Entry.Lyrics ?? string.Empty; } set { Entry.Lyrics = value; } }
    }

    class Artwork : IITArtwork
    {
        readonly Entry entry;
        internal readonly byte[] Data;

        public Artwork(Entry entry, byte[] data)
        {
            this.entry = entry;
            Data = data;
        }

        public void Delete()
        {
            entry.Artwork.Remove(this);
        }
    }
}
