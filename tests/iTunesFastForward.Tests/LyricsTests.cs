/*
 * Builds a LyricsManager from a providers file written into a folder of the test's own and runs it
 * against lyrics sites served on port 8643 by a listener thread, and against LyricWiki through the
 * class the last provider names. The providers reach lyrics in different ways: a search page
 * linking to a lyrics page, a page addressed directly after replacements, a "feeling lucky" query
 * and a provider class, while the first two only fail. Tests fetch through one provider or through
 * all of them in order, then save, read and remove lyrics in the track's tag and in files under
 * Artist\Album.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using iTunesFastForward.Lyrics;
using iTunesLib;
using Xunit;

namespace iTunesFastForward.Tests
{
    /// <summary>LyricsManager as its caller sets it up, with lyrics pages served on this machine.</summary>
    public class LyricsTests
    {
        /// <summary>
        /// The lyrics page regex, with artist, song and lyrics groups; CDATA keeps its angle
        /// brackets from being read as XML when it is put into each provider below.
        /// </summary>
        const string Page = "<![CDATA[<h1>(?<artist>.*?) - (?<song>.*?)</h1><pre>(?<lyrics>.*?)</pre>]]>";
        /// <summary>
        /// Order counts when no provider is given: Gone's query path matches no route and gets a
        /// 404, Empty's page matches nothing, and then Search, Direct, Lucky and LyricWiki follow.
        /// </summary>
        const string Providers = @"<providers>
  <provider><name>Gone</name><encodedUrl><url>http://127.0.0.1:8643/gone?q={a}+{n}</url></encodedUrl>
    <regex><firstLinkOnSearchPage><![CDATA[<a href=""(?<url>.*?)"">]]></firstLinkOnSearchPage><resultsOnLyricsPage>" + Page + @"</resultsOnLyricsPage></regex></provider>
  <provider><name>Empty</name><encodedUrl><url>http://127.0.0.1:8643/empty/{a}/{n}</url></encodedUrl><regex><resultsOnLyricsPage>" + Page + @"</resultsOnLyricsPage></regex></provider>
  <provider><name>Search</name><url>http://127.0.0.1:8643</url>
    <encodedUrl><url>http://127.0.0.1:8643/search?q={a}+{n}</url><appendSearchSuggestionUrl>true</appendSearchSuggestionUrl></encodedUrl>
    <regex><firstLinkOnSearchPage><![CDATA[<a href=""(?<url>/lyrics/\d+)"">]]></firstLinkOnSearchPage><resultsOnLyricsPage>" + Page + @"</resultsOnLyricsPage></regex></provider>
  <provider><name>Direct</name><encodedUrl><url>http://127.0.0.1:8643/direct/{a}/{n}.html</url></encodedUrl><regex><resultsOnLyricsPage>" + Page + @"</resultsOnLyricsPage></regex>
    <replacements><replacement oldStr="" "" newStr=""_"" /><replacement oldStr=""_Band"" newStr=""-band"" /></replacements></provider>
  <provider><name>Lucky</name><googleIsFeelingLucky>true</googleIsFeelingLucky><encodedUrl><url>http://127.0.0.1:8643/lucky?q={a} {n}</url></encodedUrl><regex><resultsOnLyricsPage>" + Page + @"</resultsOnLyricsPage></regex></provider>
  <provider><name>LyricWiki</name><className>iTunesFastForward.Lyrics.WikiLyrics</className><methodName>FetchLyricsResults</methodName></provider>
</providers>";

        /// <summary>
        /// Static, so one listener on the port serves every test of this class.
        /// </summary>
        static readonly HttpListener pages = Serve();
        readonly string root = Path.Combine(Fixture.Root, "lyrics-" + Guid.NewGuid().ToString("N"));
        readonly LyricsManager manager;

        public LyricsTests()
        {
            Fixture.Init();
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "LyricsProviders.xml"), Providers);
            // The manager is built while the working directory is root, where the providers file
            // was just written; 6 is the number of provider elements in that file, and the
            // previous directory is put back afterwards.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            manager = new LyricsManager { SaveToTags = true, SaveToFiles = true, SaveToFilesPath = root };
            Assert.Equal(6, manager.Providers.Count);
            Environment.CurrentDirectory = folder;
        }

        /// <summary>The lyrics sites: a search page linking to lyrics pages, pages reached directly, "feeling lucky"; any other page is missing.</summary>
        static HttpListener Serve()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8643/");
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    // UnescapeDataString decodes %xx escapes but leaves "+" as it is, so the
                    // routes below are matched with plus signs between words.
                    string path = Uri.UnescapeDataString(context.Request.Url.PathAndQuery), page;
                    if (path == "/search?q=The+Sample+Band+Morning+Road")
                        page = "<ul><li><a href=\"/lyrics/7\">Morning Road</a></li></ul>";
                    else if (path.StartsWith("/search") || path.StartsWith("/empty"))
                        page = "<p>Nothing here.</p>";
                    else if (path == "/lyrics/7" || path == "/direct/The_Sample-band/Morning_Road.html" || path == "/lucky?q=The+Sample+Band+Morning+Road")
                        page = "<h1>The Sample Band - Morning Road</h1><pre>From " + path.Split('/', '?')[1] + "\nThe sun is on the hill </pre>";
                    else if (path.StartsWith("/lucky"))
                        page = "<p>Your search - " + path + " - did not match any documents.</p>";
                    else
                        page = null;
                    // Paths no route knows, such as Gone's /gone?q=..., answer 404 with an empty
                    // body; the "did not match" page above still answers 200.
                    byte[] body = Encoding.UTF8.GetBytes(page ?? "");
                    context.Response.StatusCode = page == null ? 404 : 200;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        LyricsProvider Provider(string name)
        {
            return manager.Providers.First(p => p.Name == name);
        }

        [Fact]
        public void FetchesFromASearchPageTheLyricsPageItLinksTo()
        {
            LyricsDesignation found = manager.FetchLyrics(Fixture.Track("Morning Road"), Provider("Search"));

            Assert.Equal("The Sample Band", found.Artist);
            Assert.Equal("Morning Road", found.Song);
            // The page puts a space before </pre> that the expected lyrics lack.
            Assert.Equal("From lyrics\nThe sun is on the hill", found.Lyrics);
            // Paper Boats gets the search page with no link, so no lyrics come back.
            Assert.Null(manager.FetchLyrics(Fixture.Track("Paper Boats"), Provider("Search")));
        }

        [Fact]
        public void FetchesALyricsPageWithTheReplacementsAppliedInOrder()
        {
            // Replacements in order: spaces to "_" turn The Sample Band into The_Sample_Band, then
            // "_Band" to "-band" gives The_Sample-band, the route served; the other order would
            // leave The_Sample_Band and a 404.
            Assert.StartsWith("From direct", manager.FetchLyrics(Fixture.Track("Morning Road"), Provider("Direct")).Lyrics);
        }

        [Fact]
        public void FeelingLuckyGivesThePageOrNullWhenNothingMatched()
        {
            Assert.StartsWith("From lucky", manager.FetchLyrics(Fixture.Track("Morning Road"), Provider("Lucky")).Lyrics);
            Assert.Null(manager.FetchLyrics(Fixture.Track("Paper Boats"), Provider("Lucky")));
        }

        [Fact]
        public void AsksLyricWikiThroughTheProviderClass()
        {
            LyricsDesignation found = manager.FetchLyrics(Fixture.Track("Slow River"), Provider("LyricWiki"));

            Assert.Equal("Nora Vale", found.Artist);
            Assert.StartsWith("Slow river, take your time\nCarry what I left behind", found.Lyrics);
            Assert.Null(manager.FetchLyrics(Fixture.Track("Window Seat"), Provider("LyricWiki")));
        }

        [Fact]
        public void WithoutAProviderTheFirstThatFindsLyricsWins()
        {
            // Morning Road: Gone and Empty fail and Search finds it. Slow River: Search finds no
            // link, Direct's page is missing and Lucky matches nothing, so LyricWiki, the last
            // provider, answers.
            Assert.StartsWith("From lyrics", manager.FetchLyrics(Fixture.Track("Morning Road"), null).Lyrics);
            Assert.StartsWith("Slow river", manager.FetchLyrics(Fixture.Track("Slow River"), null).Lyrics);
            // A track with a name but no artist gives null from every provider.
            Assert.Null(manager.FetchLyrics(new Song { Name = "Morning Road" }, null));
        }

        [Fact]
        public void DownloadsAndSavesIntoTheTagAndAFileAndKeepsWhatIsThereWithoutForce()
        {
            var river = (IITFileOrCDTrack)Fixture.Track("Slow River");
            river.Lyrics = "";
            string file = Path.Combine(root, "Nora Vale", "Quiet Hours", "Slow River.txt");

            manager.DownloadAndSaveLyrics(river, false, Provider("LyricWiki"));
            Assert.StartsWith("Slow river, take your time", river.Lyrics);
            Assert.Equal(river.Lyrics, File.ReadAllText(file));
            Assert.True(manager.LyricsExist(river));

            river.Lyrics = "Mine";
            // With force off and lyrics already in the tag, nothing is downloaded: the tag's text
            // comes back and stays.
            Assert.Equal("Mine", manager.DownloadAndSaveLyrics(river, false, Provider("LyricWiki")).Lyrics);
            Assert.Equal("Mine", river.Lyrics);
            manager.SaveToTags = false;
            // With tags no longer used, GetLyrics reads the file, which still holds the downloaded
            // text.
            Assert.StartsWith("Slow river", manager.GetLyrics(river).Lyrics);
        }

        [Fact]
        public void RemoveLyricsKeepsTheArtistsOtherAlbums()
        {
            var river = (IITFileOrCDTrack)Fixture.Track("Slow River");
            var other = new Song { Artist = "Nora Vale", Album = "Live", Name = "Slow River" };
            manager.SaveLyrics(river, true, "Slow river");
            manager.SaveLyrics(other, true, "Slow river, live");

            manager.RemoveLyrics(river);
            Assert.Equal("", river.Lyrics);
            Assert.False(manager.LyricsExist(river));
            // The emptied album folder goes, while the artist folder stays because the Live album
            // is still in it.
            Assert.False(Directory.Exists(Path.Combine(root, "Nora Vale", "Quiet Hours")));
            Assert.Equal("Slow river, live", File.ReadAllText(Path.Combine(root, "Nora Vale", "Live", "Slow River.txt")));

            manager.RemoveLyrics(other);
            // Once the artist's last album is removed, the artist folder goes too, but the save
            // root stays.
            Assert.False(Directory.Exists(Path.Combine(root, "Nora Vale")));
            Assert.True(Directory.Exists(root));
        }

        [Fact]
        public void ATrackWithoutANameIsSavedAsUnknownInItsAlbumFolder()
        {
            // This Song has no Name, so its file is Unknown.txt under Artist\Album.
            manager.SaveLyrics(new Song { Artist = "Nora Vale", Album = "Quiet Hours" }, true, "Hum");

            Assert.Equal("Hum", File.ReadAllText(Path.Combine(root, "Nora Vale", "Quiet Hours", "Unknown.txt")));
        }

        /// <summary>A track that the sample library lacks.</summary>
        class Song : IITFileOrCDTrack
        {
            public string Name { get; set; }
            public string Artist { get; set; }
            public string Album { get; set; }
            public string Location { get; set; }
            public string Lyrics { get; set; }
            public ITTrackKind Kind { get { return ITTrackKind.ITTrackKindFile; } }
            public int Duration { get; set; }
            public int TrackNumber { get; set; }
            public int Rating { get; set; }
            public ITCollection<IITArtwork> Artwork { get { return null; } }
            public void AddArtworkFromFile(string filePath) { }
            public void Delete() { }
        }
    }
}
