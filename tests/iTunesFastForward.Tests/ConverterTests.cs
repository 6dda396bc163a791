/*
 * Drives the export form as a person would: each test builds and shows an iTunesPCForm over the
 * sample library, points it at a fresh output folder, then sets its fields and clicks its buttons.
 * Export pumps the message loop until the export button reads Export! again, closing any other
 * form that opens on the way and keeping the text it held, so a test can check both the .m3u files
 * written and the error shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace iTunesFastForward.Tests
{
    /// <summary>The playlist converter, as Program runs it.</summary>
    public class ConverterTests : IDisposable
    {
        readonly iTunesPCForm form = new iTunesPCForm();
        /// <summary>
        /// A folder of its own per test instance, so the files one test writes never show up in
        /// another test's directory listing.
        /// </summary>
        readonly string output = Path.Combine(Fixture.Root, "out-" + Guid.NewGuid().ToString("N"));

        public ConverterTests()
        {
            Fixture.Init();
            Directory.CreateDirectory(output);
            form.Show();
            form.SelectedPath = output;
        }

        public void Dispose()
        {
            form.Close();
        }

        CheckedListBox List()
        {
            return (CheckedListBox)form.Controls.Find("playlistsCheckedListBox", true)[0];
        }

        Button Button(string name)
        {
            return (Button)form.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks Export! and runs the message loop until the export is over; returns what an error box said.</summary>
        string Export()
        {
            string said = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Any open form other than the test's own is taken as a message box; ToList copies
                // the list first, since closing a box changes Application.OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // The box's private string fields are joined with "|", so a test can look for
                    // its message with Contains without knowing which field holds it; if several
                    // boxes open, only the last one's text is returned.
                    said = string.Join("|", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            Button("exportButton").PerformClick();
            // At most 500 rounds of 10 ms, some five seconds, after which the test goes on with
            // whatever the export has done by then.
            for (int i = 0; i < 500 && Button("exportButton").Text != "Export!"; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            timer.Dispose();
            return said;
        }

        [Fact]
        public void ExportsEachCheckedPlaylistWithTheITunesFolderReplaced()
        {
            Assert.Equal(new[] { "Library", "Music", "Road Trip", "Evening" }, List().Items.Cast<string>().Take(4));
            form.iTunesPath = iTunesActions.Instance.GetITunesFolder();
            form.ReplaceiTunesPath = true;
            form.ReplacementString = "/media/player/";
            form.SelectedPlaylists = new[] { "Road Trip", "Evening" };

            Assert.Null(Export());

            Assert.Equal(new[] { "Evening.m3u", "Road Trip.m3u" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { @"/media/player/iTunes Music\Nora Vale\Quiet Hours\02 Window Seat.mp3", @"/media/player/iTunes Music\The Sample Band\First Light\03 Last Lantern.mp3" },
                File.ReadAllLines(Path.Combine(output, "Evening.m3u")));
        }

        [Fact]
        public void ExportWithoutReplacingWritesTheLocations()
        {
            form.ReplaceiTunesPath = false;
            form.SelectedPlaylists = new[] { "Evening" };

            Export();

            // Without replacement the line is the track's Location as handed out: the fixture root
            // with the relative path joined on and every slash turned into a backslash.
            Assert.Equal(Path.Combine(Fixture.Root, "iTunes Music/Nora Vale/Quiet Hours/02 Window Seat.mp3").Replace('/', '\\'),
                File.ReadAllLines(Path.Combine(output, "Evening.m3u"))[0]);
        }

        [Fact]
        public void SelectAllAndUnselectAllCheckEveryPlaylist()
        {
            Button("selectALbutton").PerformClick();
            Assert.Equal(List().Items.Count, List().CheckedItems.Count);
            Button("unSelectALLbutton").PerformClick();
            Assert.Empty(List().CheckedItems);
        }

        [Fact]
        public void ExportWithNoPlaylistOrNoFolderOrAFailedWriteSaysSo()
        {
            form.SelectedPlaylists = new string[0];
            Assert.Contains("Please select at least one playlist.", Export());
            Assert.Empty(Directory.GetFiles(output));

            form.SelectedPlaylists = new[] { "Evening" };
            // A folder named Evening.m3u makes the playlist file impossible to write, and the
            // error shown names that file.
            Directory.CreateDirectory(Path.Combine(output, "Evening.m3u"));
            Assert.Contains("Evening.m3u", Export());

            Directory.Delete(output, true);
            Assert.Contains("Please first select a folder.", Export());
            Assert.False(Directory.Exists(output));
        }
    }
}
