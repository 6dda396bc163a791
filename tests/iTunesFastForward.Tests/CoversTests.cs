using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace iTunesFastForward.Tests
{
    /// <summary>AmazonWebService against the store's stand-in that app.config points at.</summary>
    public class CoversTests
    {
        public CoversTests()
        {
            Fixture.Init();
        }

        [Fact]
        public void FindsTheAlbumsOfTheKeywordsWithTheirMediumImages()
        {
            List<AlbumCover> covers = new AmazonWebService().GetAlbumCovers("NORA river");

            AlbumCover duets = Assert.Single(covers);
            Assert.Equal("River Duets", duets.Album);
            Assert.Equal("Nora Vale - The Sample Band", duets.Artist);
            Assert.Equal("2007-11-20", duets.Year);
            Assert.Equal("http://127.0.0.1:8642/images/B000SAMPL3.75.png", duets.ImageURLTiny);
            Assert.Equal("http://127.0.0.1:8642/images/B000SAMPL3.500.png", duets.ImageURLBig);
            // The medium image is loaded with the search (160 wide) but the big one is not:
            // ImageBig stays null until FetchCovers(true).
            Assert.Equal(160, duets.ImageMedium.Width);
            Assert.Null(duets.ImageBig);
            Assert.Equal(new[] { "First Light", "River Duets" }, new AmazonWebService().GetAlbumCovers("sample").Select(c => c.Album));
            // A search that finds nothing gives null, not an empty list.
            Assert.Null(new AmazonWebService().GetAlbumCovers("nothing like this"));
        }

        [Fact]
        public void FetchCoversFetchesTheBigImageOnce()
        {
            AlbumCover cover = new AmazonWebService().GetAlbumCovers("quiet hours").Single();

            cover.FetchCovers(true);
            var big = cover.ImageBig;
            cover.FetchCovers(true);

            Assert.Equal(500, big.Width);
            // Assert.Same shows that the second FetchCovers(true) kept the image the first call
            // loaded.
            Assert.Same(big, cover.ImageBig);
        }
    }
}
