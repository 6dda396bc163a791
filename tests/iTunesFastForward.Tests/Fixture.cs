using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using iTunesLib;
using Xunit;

// The iTunes stand-in, the settings and the working folder are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iTunesFastForward.Tests
{
    /// <summary>
    /// What every test shares: the sample library copied into a folder of its own (its tracks lie
    /// under that folder, the iTunes folder), and the web services stand-in on the port that the
    /// tests' app.config names.
    /// </summary>
    static class Fixture
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "iTFF-" + Guid.NewGuid().ToString("N"));
        public static readonly string Data = AppDomain.CurrentDomain.BaseDirectory;

        static Fixture()
        {
            Directory.CreateDirectory(Root);
            string library = Path.Combine(Root, "iTunes Music Library.xml");
            File.WriteAllText(library, File.ReadAllText(Path.Combine(Data, "SampleLibrary.xml")).Replace("file://localhost/tmp/iTunes/", "file://localhost" + Root + "/"));
            Environment.SetEnvironmentVariable("ITUNES_LIBRARY_XML", library);
            WebServices.Program.Start(8642, Data);
            // Mono's System.Web puts its own configuration system in place when the first SOAP
            // client is made; outside a program's own process it no longer finds this domain's
            // app.config, so the one it replaced is put back.
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object own = field.GetValue(null);
            new LyricsWikiSOAP.LyricWiki();
            field.SetValue(null, own);
        }

        public static void Init() { }

        /// <summary>The library track of that name, as iTunes hands it out.</summary>
        public static IITTrack Track(string name)
        {
            return new iTunesAppClass().LibraryPlaylist.Tracks.First(t => t.Name == name);
        }
    }
}
