namespace App.Barcodes
{
    /// <summary>
    /// Holds the two values read from one shortener result element.
    /// </summary>
    public class ShortenResult
    {
        private string baseUrl;
        private string id;

        public string UserHash
        {
            get { return baseUrl; }
            set { baseUrl = value; }
        }

        public string ShortUrl
        {
            get { return id; }
            set { id = value; }
        }
    }
}
