// Stand-in for the MusicBrainz library's Artist type, which no package registry serves.
// Genpuid.Track only holds one; no member of it is called, so it has none.
namespace MusicBrainz
{
    public class Artist
    {
    }
}
