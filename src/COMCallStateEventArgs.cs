using System;

namespace iTunesFastForward
{
    /// <summary>
    /// Whether iTunes now refuses COM calls.
    /// </summary>
    public class COMCallStateEventArgs : EventArgs
    {
        public bool Disabled { get; set; }
    }
}
