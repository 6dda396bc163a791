using System.IO;

namespace iTunesFastForward
{
    class m3uCreator
    {
        public DirectoryInfo OutputDir { get; set; }
        public FileInfo CreatePlaylist(string name, string[] pathes)
        {
            var outFilename = Path.Combine(OutputDir.FullName, name + ".m3u");
            var m3uWriter = File.CreateText(outFilename);
            foreach (var p in pathes)
            {
                m3uWriter.WriteLine(p);
            }
            m3uWriter.Close();
            // The writer is closed before the FileInfo is built, so the file is fully flushed; an
            // exception while writing leaves it open.
            return new FileInfo(outFilename);
        }
    }
}
