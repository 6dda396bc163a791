using System.IO;

namespace iTunesFastForward
{
    class m3uCreator
    {
        public DirectoryInfo OutputDir { get; set; }
        public FileInfo CreatePlaylist(string name, string[] pathes)
        {
            var outFilename = Path.Combine(OutputDir.FullName, name + ".m3u");
            using (var m3uWriter = File.CreateText(outFilename))
            {
                foreach (var p in pathes)
                {
                    m3uWriter.WriteLine(p);
                }
            }
            // The writer is closed before the FileInfo is built, so the file is fully flushed; an
            // exception while writing closes it too.
            return new FileInfo(outFilename);
        }
    }
}
