/*
 * Finds, stores and removes song lyrics for iTunes tracks. Provider definitions are read once, on
 * first use, from LyricsProviders.xml. FetchLyrics asks one provider or each in turn, either by
 * filling a URL template and matching regexes against the downloaded pages or by calling a
 * configured class method through reflection. Per the Save* settings, lyrics go into a file or CD
 * track's Lyrics tag, into a text file under SaveToFilesPath, or both; GetLyrics and RemoveLyrics
 * read and clear those same places. DownloadAndSaveLyrics chains these steps: it fetches only when
 * an enabled store lacks lyrics, then saves.
 */
using System;
using System.IO;
using iTunesLib;
using System.Web;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace iTunesFastForward.Lyrics
{
    public class LyricsManager
    {
        #region props

        #region privates
        /// <summary>
        /// Cache behind Providers; it stays null until a load succeeds, so a failed load is tried
        /// again on the next read.
        /// </summary>
        List<LyricsProvider> _providers;
        #endregion privates

        public bool SaveAuto { get; set; }
        public bool SaveToTags { get; set; }
        public bool SaveToFiles { get; set; }
        /// <summary>
        /// Root of the lyrics folder tree. Saving and removing files do nothing unless this folder
        /// already exists, and it is never created here.
        /// </summary>
        public string SaveToFilesPath { get; set; }
        public bool ExcludePodcasts { get; set; }
        public List<LyricsProvider> Providers
        {
            get
            {
                if (_providers == null)
                {
                    _providers = GetProviders();
                }
                return _providers;
            }
        }
        #endregion props

        #region methods

        #region ProvidersRelated
        /// <summary>
        /// Each &lt;provider&gt; under the &lt;providers&gt; root is mapped field by field, and a
        /// missing element gives null or false. Flags go through bool.Parse, so only "true" or
        /// "false" in any case is accepted; any other text fails the whole load. Both regexes use
        /// IgnoreCase and Singleline, so '.' also matches line breaks and one pattern can capture
        /// lyrics spread over many lines.
        /// </summary>
        private List<LyricsProvider> GetProviders()
        {
            try
            {
                XDocument xDoc = XDocument.Load("LyricsProviders.xml");

                var providers = from p in xDoc.Element("providers").Elements("provider")
                                select new LyricsProvider
                                {
                                    Name = p.Element("name") == null ? null : p.Element("name").Value,
                                    Url = p.Element("url") == null ? null : p.Element("url").Value,
                                    IsFeelingLucky = (p.Element("googleIsFeelingLucky") != null && bool.Parse(p.Element("googleIsFeelingLucky").Value)),
                                    EncodedUrl = p.Element("encodedUrl") == null || p.Element("encodedUrl").Element("url") == null ? null : p.Element("encodedUrl").Element("url").Value,
                                    AppendSearchSuggestionUrl = p.Element("encodedUrl") != null && p.Element("encodedUrl").Element("appendSearchSuggestionUrl") != null && bool.Parse(p.Element("encodedUrl").Element("appendSearchSuggestionUrl").Value),
                                    ClassName = p.Element("className") == null ? null : p.Element("className").Value,
                                    MethodName = p.Element("methodName") == null ? null : p.Element("methodName").Value,
                                    ResultsOnLyricsPageRegex = p.Element("regex") == null || p.Element("regex").Element("resultsOnLyricsPage") == null ? null : new Regex(
                                                                    p.Element("regex").Element("resultsOnLyricsPage").Value,
                                                                    RegexOptions.IgnoreCase | RegexOptions.Singleline),
                                    FirstLinkOnSearchPageRegex = p.Element("regex") == null || p.Element("regex").Element("firstLinkOnSearchPage") == null ? null : new Regex(
                                                                    p.Element("regex").Element("firstLinkOnSearchPage").Value,
                                                                    RegexOptions.IgnoreCase | RegexOptions.Singleline),
                                    Replacements = p.Element("replacements") == null ? null : GetXmlReplacements(p.Element("replacements"))
                                };

                // The query is deferred, and ToList runs the whole mapping here, inside the try. A
                // bad flag, regex or replacement therefore raises the ApplicationException below
                // rather than failing later at the first enumeration.
                return providers.ToList();
            }
            catch (Exception e)
            {
                // Only the inner message goes into the text; the inner exception object is not
                // passed on.
                throw new ApplicationException("Can't read xml file LyricsProviders.xml. Please make sure the file is availaible and correct. Error code :" + e.Message);
            }
        }

        /// <summary>
        /// Turns each &lt;replacement&gt; element's oldStr and newStr attributes into an {old, new}
        /// pair. Pairs where either string is empty are dropped, so no rule can delete text. A
        /// missing attribute throws during enumeration, and GetProviders turns that into its load
        /// error. If no pair is usable the result is null, which ApplyReplacements reads as "leave
        /// unchanged".
        /// </summary>
        private string[][] GetXmlReplacements(XElement xElement)
        {
            List<string[]> l = new List<string[]>();
            var repl = from r in xElement.Elements("replacement")
                       select new Pair<string, string>(r.Attribute("oldStr").Value, r.Attribute("newStr").Value);

            foreach (var r in repl)
                if (!string.IsNullOrEmpty(r.Old) && !string.IsNullOrEmpty(r.New))
                    l.Add(new string[] { r.Old, r.New });
            
            if(l.Count == 0)
                return null;

            return l.ToArray();
        }

        #endregion ProvidersRelated
        /// <summary>
        /// this will download lyrics, save to file and/or embed them into tracks
        /// </summary>
        /// <param name="track">Track</param>
        /// <param name="force">true - will overwrite existing lyrics, false - will ignore existing lyrics</param>
        /// <param name="lyrics">Lyrics</param>
        public void SaveLyrics(IITTrack track, bool force, string lyrics)
        {
            // Only file or CD tracks carry a Lyrics tag; any other track skips the tag step but
            // can still get a file.
            IITFileOrCDTrack iTunesFileOrCDTrack = null;
            if (track is IITFileOrCDTrack)
            {
                iTunesFileOrCDTrack = (IITFileOrCDTrack)track;
            }

            // Without force, a non-empty tag or an existing file is left as it is. Tag writes are
            // skipped while iTunesActions.Instance.COMCallDisabled is true, and their errors reach
            // the caller; any file error is swallowed.
            if (SaveToTags && !iTunesActions.Instance.COMCallDisabled && iTunesFileOrCDTrack != null)
                if (force || string.IsNullOrEmpty(iTunesFileOrCDTrack.Lyrics))
                    SaveLyricsToTrack(iTunesFileOrCDTrack, lyrics);
            if (SaveToFiles && Directory.Exists(SaveToFilesPath))
                if (force || !LyricsFileExists(track))
                    try
                    {
                        SaveLyricsToFile(track, lyrics);
                    }
                    catch (Exception)
                    {
                    }
        }


        public void RemoveLyrics(IITTrack track)
        {
            Log.Instance.WriteLine(string.Format("[Lyrics] Removing lyrics for track {0} - {1}",
                track.Artist ?? "Unknown Artist", track.Name ?? "Unknown track"));
            IITFileOrCDTrack iTunesFileOrCDTrack = null;
            if (track is IITFileOrCDTrack)
            {
                iTunesFileOrCDTrack = (IITFileOrCDTrack)track;
            }

            // The tag is cleared by writing an empty string. A COMException is ignored so that the
            // file removal below still runs.
            if (SaveToTags)
                try
                {
                    if (iTunesFileOrCDTrack != null)
                        iTunesFileOrCDTrack.Lyrics = string.Empty;
                }
                catch (COMException)
                {
                }
            if (SaveToFiles && Directory.Exists(SaveToFilesPath))
            {
                DirectoryInfo lyricsDI = new DirectoryInfo(SaveToFilesPath);
                // Holds {artist folder, album folder, lyrics file}, the same paths
                // SaveLyricsToFile writes to.
                string[] lyricsFiles = GetLyricsFilePathes(track);
                
                try
                {
                    // The folders are deleted from the innermost outwards, and only when they are
                    // empty (no files and no folders) and are not the configured root itself. The
                    // two checks keep the root folder and any sibling lyrics in place.
                    if (Directory.Exists(lyricsFiles[0]))
                    {
                        if (Directory.Exists(lyricsFiles[1]))
                        {
                            // File.Delete does not throw when the file is already gone, so the
                            // folders are still tidied if only the file was removed earlier.
                            File.Delete(lyricsFiles[2]);
                            if (lyricsDI.FullName != new FileInfo(lyricsFiles[1]).FullName && Directory.GetFileSystemEntries(lyricsFiles[1]).Length == 0)
                                Directory.Delete(lyricsFiles[1], true);
                        }
                        if (lyricsDI.FullName != new FileInfo(lyricsFiles[0]).FullName && Directory.GetFileSystemEntries(lyricsFiles[0]).Length == 0)
                            Directory.Delete(lyricsFiles[0], true);
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// this will fetch (not search) lyrics and then saves them into iTunes library and/or file
        /// </summary>
        /// <param name="track">Track</param>
        /// <param name="force">true - will override existing tags, false - will ignore tracks that have tags</param>
        /// <param name="p">if lyrics are not fetched in first LP, then LE will attempt to locate lyrics in other providers,
        /// this parameter allows you to specify which LP to try first</param>
        /// <returns>LD - good luck</returns>
        public LyricsDesignation DownloadAndSaveLyrics(IITTrack track, bool force, LyricsProvider p)
        {
            // Without force, lyrics are downloaded only if an enabled store lacks them: an empty
            // tag when tags are on, or no file when files are on and the root exists. Otherwise
            // GetLyrics reads them back without any request. E.g. with SaveToTags on, the tag
            // filled and SaveToFiles off, GetLyrics returns the tag text and SaveLyrics then
            // writes nothing, because force is false and the tag is not empty.
            LyricsDesignation lyricsDesignation = null;
            if (!force)
            {
                if ((SaveToTags && track is IITFileOrCDTrack && String.IsNullOrEmpty(((IITFileOrCDTrack)track).Lyrics)) || (SaveToFiles && Directory.Exists(SaveToFilesPath) && !LyricsFileExists(track)))
                    lyricsDesignation = FetchLyrics(track, p);
                else
                    lyricsDesignation = GetLyrics(track);
            }
            else
                lyricsDesignation = FetchLyrics(track, p);

            // A designation with null Lyrics, which a reflection provider can return, is passed
            // back without being saved.
            if (lyricsDesignation != null && lyricsDesignation.Lyrics != null)
            {
                SaveLyrics(track, force, lyricsDesignation.Lyrics);
            }
            return lyricsDesignation;
        }

        /// <summary>
        /// fetch lyrics without saving them into tags or library
        /// </summary>
        /// <param name="track"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public LyricsDesignation FetchLyrics(IITTrack track, LyricsProvider p)
        {
            // Every provider needs both the artist and the name, so a track missing either gets
            // null without any request.
            if (string.IsNullOrEmpty(track.Artist) || string.IsNullOrEmpty(track.Name))
                return null;

            if (p == null)
            {
                // Providers are tried in file order and the first non-null result wins. An
                // exception from one provider ends the loop and reaches the caller.
                foreach (LyricsProvider provider in Providers)
                {
                    LyricsDesignation ld = FetchLyrics(track, provider);
                    if (ld != null)
                        return ld;
                }

                return null;
            }
            else
            {
                // Template providers: {a} and {n} in EncodedUrl are filled with the artist and
                // name after ApplyReplacements and UrlEncode. E.g. artist "A B/C" with no
                // replacements becomes "A+B%2fC". When FirstLinkOnSearchPageRegex is set, the
                // template is a search page whose named group "url" gives the lyrics page; without
                // it, the template is the lyrics page itself.
                if (!string.IsNullOrEmpty(p.EncodedUrl))
                {
                    string url = null;
                    if (p.FirstLinkOnSearchPageRegex != null)
                    {
                        string searchLink = p.EncodedUrl.Replace("{a}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Artist))).Replace("{n}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Name)));
                        string resp = Utils.SubmitRequestAndGetResponse(searchLink, null, false);
                        // A search page that could not be had is no result, as a lyrics page is.
                        if (resp == null)
                            return null;
                        Match found = p.FirstLinkOnSearchPageRegex.Match(resp);
                        if (found.Groups["url"].Success && !string.IsNullOrEmpty(found.Groups["url"].Value))
                        {
                            // With AppendSearchSuggestionUrl the captured link is put after p.Url,
                            // so a relative path "/x" becomes p.Url + "/x". Otherwise the link is
                            // used exactly as captured.
                            url = p.AppendSearchSuggestionUrl ? p.Url + found.Groups["url"].Value : found.Groups["url"].Value;                                
                        }
                        else
                        {
                            return null;
                        }
                    }

                    // Without a lyrics-page regex nothing can be extracted, so the result is null
                    // even after a successful search step.
                    if (p.ResultsOnLyricsPageRegex != null)
                    {
                        string response;
                        if(url != null)
                            response = Utils.SubmitRequestAndGetResponse(url, null, false);
                        else
                        {
                            string requestUrl = p.EncodedUrl.Replace("{a}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Artist))).Replace("{n}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Name)));
                            // For feeling-lucky providers, spaces in the template itself become
                            // '+' before filling; the filled-in values are encoded as above.
                            if (p.IsFeelingLucky)
                                response = Utils.GoogleFeelingLuckyRequest(p.EncodedUrl.Replace(' ', '+').Replace("{a}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Artist))).Replace("{n}", HttpUtility.UrlEncode(ApplyReplacements(p, track.Name))));
                            else
                                response = Utils.SubmitRequestAndGetResponse(requestUrl, null, false);
                        }

                        if (response == null)
                            return null;

                        // The named groups "artist", "song" and "lyrics" are each optional and
                        // HTML-decoded, so "&amp;" becomes "&"; tags such as <br> are not removed.
                        // Only the lyrics group decides success: no match or an empty capture
                        // gives null.
                        Match m = p.ResultsOnLyricsPageRegex.Match(response);
                        LyricsDesignation ld = new LyricsDesignation();
                        if (m.Groups["artist"].Success)
                            ld.Artist = HttpUtility.HtmlDecode(m.Groups["artist"].Value);

                        if (m.Groups["song"].Success)
                            ld.Song = HttpUtility.HtmlDecode(m.Groups["song"].Value);

                        if (m.Groups["lyrics"].Success)
                            ld.Lyrics = HttpUtility.HtmlDecode(m.Groups["lyrics"].Value);

                        if (string.IsNullOrEmpty(ld.Lyrics))
                            return null;

                        return ld;
                    }
                    return null;
                }
                else if (!string.IsNullOrEmpty(p.ClassName) && !string.IsNullOrEmpty(p.MethodName))
                {
                    // Reflection providers: ClassName must resolve through Type.GetType, so a type
                    // from another assembly needs an assembly-qualified name. The type needs a
                    // public parameterless constructor and a public MethodName that takes (artist,
                    // song) strings and returns a LyricsDesignation, the shape of
                    // WikiLyrics.FetchLyricsResults. A new instance is made on each call.
                    Type type = Type.GetType(p.ClassName);
                    var obj = Activator.CreateInstance(type);
                    return (LyricsDesignation)type.GetMethod(p.MethodName).Invoke(obj, new object[] { track.Artist, track.Name });
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Rules run in file order, each on the previous result, with case-sensitive ordinal
        /// matching. E.g. {" ", "_"} then {"_", "-"} turns "a b" into "a-b".
        /// </summary>
        private string ApplyReplacements(LyricsProvider p, string value)
        {
            if (p.Replacements == null) return value;
            foreach (string[] s in p.Replacements)
                value = value.Replace(s[0], s[1]);

            return value;
        }

        /// <summary>
        /// Search iTunes library for lyrics + search and process metadata in the same directory as file
        /// </summary>
        /// <param name="track">track to search for lyrics/metadata for</param>
        /// <returns>LD</returns>
        public LyricsDesignation GetLyrics(IITTrack track)
        {
            // Reads stored lyrics only, never the network: the tag first when tags are on, then
            // the file when files are on. Returns null if neither holds any.
            if (SaveToTags && track is IITFileOrCDTrack)
            {
                IITFileOrCDTrack iTunesFileOrCDTrack = (IITFileOrCDTrack)track;
                if (!string.IsNullOrEmpty(iTunesFileOrCDTrack.Lyrics))
                    return new LyricsDesignation { Artist= track.Artist, Song = track.Name, Lyrics = iTunesFileOrCDTrack.Lyrics };
            }
            if (SaveToFiles && File.Exists(GetLyricsFilePathes(track)[2]))
                return new LyricsDesignation { Artist= track.Artist, Song = track.Name, Lyrics = File.ReadAllText(GetLyricsFilePathes(track)[2]) };

            return null;
        }

        public bool LyricsExist(IITFileOrCDTrack track)
        {
            if (SaveToTags && !string.IsNullOrEmpty(track.Lyrics))
                return true;
            if (SaveToFiles && File.Exists(GetLyricsFilePathes(track)[2]))
                return true;
            return false;
        }

        #region LibraryRelated


        /// <summary>
        /// Save lyrics to library
        /// </summary>
        /// <param name="track"></param>
        /// <param name="lyrics"></param>
        private void SaveLyricsToTrack(IITFileOrCDTrack track, string lyrics)
        {
            track.Lyrics = lyrics;
        }


        #endregion LibraryRelated

        #region FileRelated


        /// <summary>
        /// Will search by track's name
        /// </summary>
        /// <param name="track"></param>
        /// <returns></returns>
        private bool LyricsFileExists(IITTrack track)
        {
            return File.Exists(GetLyricsFilePathes(track)[2]);
        }

        /// <summary>
        /// Will create the track's lyrics folders (if missing) and put the lyrics in the file
        /// </summary>
        /// <param name="track"></param>
        /// <param name="lyrics"></param>
        private void SaveLyricsToFile(IITTrack track, string lyrics)
        {
            // Folders are created from the outside in, and the file is written whole each time.
            // File.CreateText writes UTF-8 without a byte order mark. Errors go to SaveLyrics,
            // which swallows them.
            string[] filePathes = GetLyricsFilePathes(track);
            string artistFolder = filePathes[0];
            string lyricsFolder = filePathes[1];
            string lyricsFile = filePathes[2];

            if (!Directory.Exists(artistFolder)) Directory.CreateDirectory(artistFolder);
            if (!Directory.Exists(lyricsFolder)) Directory.CreateDirectory(lyricsFolder);
            File.Delete(lyricsFile); // replace file if exists
            using (StreamWriter sw = File.CreateText(lyricsFile))
                sw.Write(lyrics);
        }

        private string[] GetLyricsFilePathes(IITTrack track)
        {
            // The layout is root\artist\album\name.txt. A null artist or album falls back to the
            // root, and a null name gives "Unknown.txt" in the album folder.
            string artistFolder = track.Artist == null ? SaveToFilesPath : Path.Combine(SaveToFilesPath, EncodePath(track.Artist));
            string lyricsFolder = track.Album == null ? SaveToFilesPath : Path.Combine(artistFolder, EncodePath(track.Album));
            // E.g. root R, artist "A:B", album "X" and name "Y?" give R\A_B, R\A_B\X and
            // R\A_B\X\Y_.txt. With a null album but a known artist, the file lands in R itself.
            string lyricsFile = track.Name == null ? Path.Combine(lyricsFolder, "Unknown.txt") : Path.Combine(lyricsFolder, EncodeFileName(track.Name) + ".txt");

            return new string[] { artistFolder, lyricsFolder, lyricsFile };
        }

        /// <summary>
        /// Every character that is invalid in a file name, including both slashes, becomes '_', so
        /// a track name can't add folder levels.
        /// </summary>
        private string EncodeFileName(string fileName)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char ch in invalidChars)
                fileName = fileName.Replace(ch, '_');
            return fileName;
        }

        /// <summary>
        /// Path.GetInvalidPathChars leaves out the separators, the colon and the wildcards, so they
        /// are added here. Each becomes '_', which keeps an artist or album as one folder name,
        /// e.g. "A/B" becomes "A_B".
        /// </summary>
        private string EncodePath(string path)
        {
            char[] invalidChars = Path.GetInvalidPathChars().Concat(new char[] { ':', '/', '\\', '*', '?', '"', '<', '>', '|' }).ToArray();
            foreach (char ch in invalidChars)
                path = path.Replace(ch, '_');
            return path;
        }
        #endregion FileRelated
        #endregion methods
    }
}
