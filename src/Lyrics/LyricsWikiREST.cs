/*
 * Downloads a song's lyrics from a web API in one blocking call and parses the XML reply,
 * returning null when the service finds none.
 */
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace iTunesFastForward.Lyrics
{
    /// <summary>
    /// This is just a wrapper class for the LyricsWiki REST API.
    /// http://lyricwiki.org/Using_our_API </summary>
    static class LyricsWikiREST
    {
        private const string GETSONG_URL = "http://lyricwiki.org/api.php?artist={0}&song={1}&fmt=xml";

        public static LyricsDesignation GetSong(string artist, string song)
        {
            // A null artist or song is sent as an empty parameter, while download errors pass
            // straight to the caller.
            string response = new WebClient().DownloadString(
                string.Format(GETSONG_URL, artist != null ? HttpUtility.UrlEncode(artist) : string.Empty, song != null ? HttpUtility.UrlEncode(song) : string.Empty)
            );

            var xDoc = XDocument.Parse(response);
            var xLyricsResult = xDoc.Element("LyricsResult");
            var returnResult = new LyricsDesignation()
            {
                Artist = xLyricsResult.Element("artist").Value,
                Song = xLyricsResult.Element("song").Value,
                Lyrics = xLyricsResult.Element("lyrics").Value
            };
            // The service marks a miss with this literal lyrics text, which callers receive as
            // null.
            if (returnResult.Lyrics == @"Not found") {
                return null;
            }
            return returnResult;
        }
    }
}
