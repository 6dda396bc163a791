/*
 * Holds the artist, name, album, length, track number and start time of one play. It is copied
 * from an iTunes track and compared field by field.
 */
using System;
using iTunesLib;

namespace iTunesFastForward.LastFM
{
    public class TrackSubmission : IEquatable<TrackSubmission>
    {
        public string Artist { get; set; }
        public string TrackName { get; set; }
        public string Album { get; set; }
        public int Seconds { get; set; }
        public int TrackNumber { get; set; }
        public DateTime StartedPlayingDate { get; set; }

        /// <summary>
        /// A null track gives null. StartedPlayingDate is not set here and keeps its default,
        /// DateTime.MinValue.
        /// </summary>
        public static TrackSubmission FromIITTrack(IITTrack track)
        {
            if (track == null)
                return null;
            TrackSubmission tr = new TrackSubmission
            {
                Artist = track.Artist,
                TrackName = track.Name,
                Album = track.Album,
                Seconds = track.Duration,
                TrackNumber = track.TrackNumber
            };
            
            return tr;
        }

        /// <summary>
        /// Every field except StartedPlayingDate is compared, so two plays of the same track at
        /// different times are equal.
        /// </summary>
        public bool Equals(TrackSubmission other)
        {
            if (other == null)
                return false;
            if (Artist == other.Artist && TrackName == other.TrackName &&
                Album == other.Album && Seconds == other.Seconds && TrackNumber == other.TrackNumber)
                return true;
            else
                return false;
        }
    }
}
