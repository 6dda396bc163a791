/*
 * Holds a release's MBID, title, optional first release date and track count; ToString shows only
 * the title, which may be null.
 */
using System;

namespace iTunesFastForward.Genpuid
{
    public class Release
    {
        #region Properties
        public string MBID { get; set; }
        public string Title { get; set; }
        public DateTime? FirstRelease { get; set; }
        public int TrackCount { get; set; }
        #endregion Properties
        #region Overrides

        public override string ToString()
        {
            return Title;
        }
        #endregion Overrides
    }
}
