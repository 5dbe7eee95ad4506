/*
 * Holds one shortened-URL result, the user hash and short URL that UrlShortenerClient.Shorten
 * reads from each matching response element.
 */
namespace App.Barcodes
{
    public class ShortenResult
    {
        private string userHash;
        private string shortUrl;

        public string UserHash
        {
            get { return userHash; }
            set { userHash = value; }
        }

        public string ShortUrl
        {
            get { return shortUrl; }
            set { shortUrl = value; }
        }
    }
}
