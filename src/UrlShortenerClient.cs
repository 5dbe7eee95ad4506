/*
 * Shortens a URL by loading an XML response from a request URL built from stored strings, then
 * turning its one matching element into a ShortenResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace App.Barcodes
{
    public class UrlShortenerClient
    {
        const string ApiKey = "YOUR_API_KEY";
        const string Login = "YOUR_LOGIN";

        private UrlShortenerClient instance;
        public UrlShortenerClient Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UrlShortenerClient();
                }

                return instance;
            }
        }

        public static ShortenResult Shorten(string longUrl)
        {

            // EscapeDataString percent-encodes the long URL so its own & or ? characters cannot
            // break the request query.
            string requestUrl = String.Format(StringResources.ReadString(2787), Uri.EscapeDataString(longUrl), StringResources.ReadString(2955), StringResources.ReadString(2980));
            XDocument doc = XDocument.Load(requestUrl);
            IEnumerable<ShortenResult> results = doc.Descendants(StringResources.ReadString(3049)).Select(element => new ShortenResult
                                {
                                    UserHash = element.Element(StringResources.ReadString(3070)).Value,
                                    ShortUrl = element.Element(StringResources.ReadString(3087)).Value,
                                });

            // Single throws if the response has no matching element or several, so callers never
            // get null.
            return results.Single();
        }
    }
}
