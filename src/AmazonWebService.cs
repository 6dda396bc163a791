/*
 * Searches the Amazon product API's Music index for the given keywords and turns each usable hit
 * into an AlbumCover. A client is built and released for each call. The search asks for the Medium
 * and Images response groups. Only items that have both attributes and a medium image are kept.
 * Each cover gets its three image URLs, and FetchCovers(false) is called on it before it is added
 * to the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace iTunesFastForward
{
    class AmazonWebService
    {
        string accessKey = @"YOUR_AWS_ACCESS_KEY_ID";

        public List<AlbumCover> GetAlbumCovers(string keywords)
        {
            Amazon.AWSECommerceServicePortTypeClient pt = new Amazon.AWSECommerceServicePortTypeClient();
            List<AlbumCover> alcovers = new List<AlbumCover>();
            Amazon.ItemSearch amzSearch = new Amazon.ItemSearch();
            amzSearch.AWSAccessKeyId = accessKey;
            Amazon.ItemSearchRequest isr = new Amazon.ItemSearchRequest();
            // The attributes and image URLs read in the loop below come from these response
            // groups.
            isr.ResponseGroup = new string[] { "Medium", "Images" };
            isr.SearchIndex = "Music";
            isr.Keywords = keywords;
            amzSearch.Request = new Amazon.ItemSearchRequest[] { isr };
            Amazon.ItemSearchResponse isResponse;
            try
            {
                isResponse = pt.ItemSearch(amzSearch);
            }
            finally
            {
                // The answer is read whole, so the client is let go here, whether or not the search
                // threw; Abort, unlike Close, does not throw on a faulted channel.
                pt.Abort();
            }
            foreach (var items in isResponse.Items)
            {
                // A result group with no Item array ends the whole search with null, dropping any
                // covers already gathered. So a search with no hits gives the caller null, not an
                // empty list.
                if (items.Item == null)
                    return null;
                foreach (var item in items.Item)
                {
                    // Items without a medium image are skipped, so every returned cover has a
                    // medium URL; the tiny and big URLs may still be null.
                    if (item.ItemAttributes != null && item.MediumImage != null)
                    {
                        string artist = null;
                        // Several artists become one string, e.g. {"A", "B"} gives "A - B"; with
                        // no artist the field stays null.
                        if (item.ItemAttributes.Artist != null)
                            artist = string.Join(" - ", item.ItemAttributes.Artist);
                        AlbumCover cover = new AlbumCover
                        {
                            Album = item.ItemAttributes.Title,
                            Artist = artist,
                            Year = item.ItemAttributes.ReleaseDate,
                            ImageURLTiny = item.SmallImage == null ? null : item.SmallImage.URL,
                            ImageURLMedium = item.MediumImage == null ? null : item.MediumImage.URL,
                            ImageURLBig = item.LargeImage == null ? null : item.LargeImage.URL
                        };
                        cover.FetchCovers(false);
                        alcovers.Add(cover);
                    }
                }
            }
            return alcovers;
        }
    }
}
