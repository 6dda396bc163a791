/*
 * ITTrackInfos holds an iTunes file track, its PUID, the candidate Track matches and the chosen
 * match; each Track lists its Releases and one selected release.
 */
using System.Collections.Generic;
using iTunesLib;
using MusicBrainz;

namespace iTunesFastForward.Genpuid
{
	public class Track
	{
		public string MBID { get; set; }
		public Artist Artist { get; set; }
		public string Title { get; set; }
		public int Duration { get; set; }
		public List<Release> Releases { get; set; }
		public Release SelectedTrackRelease { get; set; }
	}

	public class ITTrackInfos
	{
		public IITFileOrCDTrack Track { get; set; }
		public string PUID { get; set; }
		public List<Track> MatchedTracks { get; set; }
		public Track SelectedMatchedTrack { get; set; }

		/// <summary>
		/// Reads Track.Name, so Track must be set first.
		/// </summary>
		public override string ToString()
		{
			return this.Track.Name;
		}
	}
}
