/*
 * Gets lyrics through a LyricWiki SOAP client that is created on first use and then reused.
 * FetchLyricsResults takes (artist, song) strings and returns a LyricsDesignation, or null.
 */
using System;

namespace iTunesFastForward.Lyrics
{
    class WikiLyrics
    {
        iTunesFastForward.LyricsWikiSOAP.LyricWiki _lw;
        iTunesFastForward.LyricsWikiSOAP.LyricWiki LW
        {
            get
            {
                if (_lw == null)
                {
                    _lw = new iTunesFastForward.LyricsWikiSOAP.LyricWiki();
                }
                return _lw;
            }
        }

        public LyricsDesignation FetchLyricsResults(string artist, string song)
        {
            if (string.IsNullOrEmpty(artist) || string.IsNullOrEmpty(song))
                return null;
            if (LW.checkSongExists(artist, song))
            {
                iTunesFastForward.LyricsWikiSOAP.LyricsResult result = LW.getSong(artist, song);
                // getSong is only reached after checkSongExists says yes. Its bare \n line breaks
                // become \r\n, e.g. "a\nb" becomes "a\r\nb".
                return new LyricsDesignation { Artist = result.artist, Lyrics = result.lyrics.Replace("\n", "\r\n"), Song = result.song };
            }
            return null;
        }
    }
}
