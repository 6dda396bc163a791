/*
 * Carries the artist, song, album, lyrics and provider for one lyrics lookup; any assigned lyrics
 * are run through Utils.ClearHTMLTags and trimmed line by line.
 */
using System;
using System.Linq;
using iTunesLib;
using System.Xml.XPath;

namespace iTunesFastForward.Lyrics
{
    public class LyricsDesignation
    {
        string _lyrics;
        public string Artist { get; set; }
        public string Song { get; set; }
        public string Album { get; set; }
        public string Lyrics
        {
            get { return _lyrics; }
            set
            {
                // Null is stored as is, skipping the cleanup below.
                if (value == null)
                {
                    _lyrics = value;
                    return;
                }
                value = Utils.ClearHTMLTags(value);
                // Trim also drops a trailing '\r', so Windows line breaks end up as plain '\n'.
                var lines = value.Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = lines[i].Trim();
                }
                _lyrics = String.Join("\n", lines);
            }
        }

        public LyricsProvider Provider { get; set; }

        public static LyricsDesignation FromIITTrack(IITTrack t)
        {
            // Album stays null.
            return new LyricsDesignation {Artist = t.Artist, Song = t.Name};
        }
    }
}
