using System;
using iTunesLib;

namespace iTunesFastForward
{
    /// <summary>
    /// The track that started playing or changed.
    /// </summary>
    public class TrackEventArgs : EventArgs
    {
        public IITTrack Track { get; set; }
    }
}
