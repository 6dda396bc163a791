using System.Drawing;
using System.IO;
using System.Net;

namespace iTunesFastForward
{
    /// <summary>
    /// Model class for a single AlbumCover. </summary>
    class AlbumCover
    {
        /// <summary>
        /// Get or set the URL for the tiny image. </summary>
        public string ImageURLTiny { get; set; }
        /// <summary>
        /// Get or set the URL for the medium image. </summary>
        public string ImageURLMedium { get; set; }
        /// <summary>
        /// Get or set the URL for the big image. </summary>
        public string ImageURLBig { get; set; }
        /// <summary>
        /// Get or set the image for tiny format. </summary>
        public Image ImageTiny { get; set; }
        /// <summary>
        /// Get or set the image for medium format. </summary>
        public Image ImageMedium { get; set; }
        /// <summary>
        /// Get or set the image for big format. </summary>
        public Image ImageBig { get; set; }

        /// <summary>
        /// Get or set the artist name. </summary>
        public string Artist { get; set; }
        /// <summary>
        /// Get or set the album name. </summary>
        public string Album { get; set; }
        /// <summary>
        /// Get or set the album year. </summary>
        public string Year { get; set; }
        /// <summary>
        /// Fetch the images via the given ImageURL-s and create the Image objects. </summary>
        /// <param name="fetchBigImage">Whether to fetch the big image or not..</param>
        public void FetchCovers(bool fetchBigImage)
        {
            // The medium image is fetched only when a URL is set and no image is held yet, so
            // repeated calls never download it twice.
            if (!(string.IsNullOrEmpty(this.ImageURLMedium))
                && this.ImageMedium == null)
            {
                this.ImageMedium = GetImageFromUrl(this.ImageURLMedium);
            }
            // The big image is optional and follows the same rule as the medium one: no URL or an
            // existing image means no request.
            if (fetchBigImage)
            {
                if (!(string.IsNullOrEmpty(this.ImageURLBig))
                    && this.ImageBig == null)
                {
                    this.ImageBig = GetImageFromUrl(this.ImageURLBig);
                }
            }
        }
        /// <summary>
        /// Fetch an image via an URL and creates it as an Image object. </summary>
        /// <param name="url">The URL of the image to load.</param>
        private Image GetImageFromUrl(string url)
        {
            // Any failed request or unreadable image data throws from here to the caller. The
            // image keeps a copy of the data, so the response is closed and its connection is
            // free for the next image.
            using (WebResponse response = WebRequest.Create(url).GetResponse())
            {
                MemoryStream data = new MemoryStream();
                response.GetResponseStream().CopyTo(data);
                return Image.FromStream(data);
            }
        }
    }
}
