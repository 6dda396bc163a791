/*
 * Plain settings record for one lyrics source: URLs, two regexes, a jagged array of replacement
 * strings, flags and two name strings. Nothing here checks or fills the values; they come entirely
 * from whoever sets them.
 */
using System;
using System.Text.RegularExpressions;

namespace iTunesFastForward.Lyrics {
    public class LyricsProvider {
        public String Name { get; set; }
        public String Url { get; set; }
        public bool IsFeelingLucky { get; set; }
        public String EncodedUrl { get; set; }
        public Regex FirstLinkOnSearchPageRegex { get; set; }
        public Regex ResultsOnLyricsPageRegex { get; set; }
        public String[][] Replacements { get; set; }
        public bool AppendSearchSuggestionUrl { get; set; }
        public String ClassName { get; set; }
        public String MethodName { get; set; }
        /// <summary>
        /// Returning Name means any list control or string formatting of an instance shows that
        /// name.
        /// </summary>
        public override String ToString() {
            return Name;
        }
    }
}
