/*
 * Signs OAuth 1.0a requests for one consumer and runs the PIN sign-in. The indexer keeps the
 * consumer and token parameters in one dictionary. GetRequestToken and GetAccessToken each set a
 * one-off parameter, post a signed request through Exchange and store the token and secret it
 * returns. GetAuthorizationHeader signs with whatever is stored at that moment, so the calls go
 * GetRequestToken, GetAuthorizeUrl for the user, then GetAccessToken with the PIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace App.Barcodes
{
    /// <summary>
    /// OAuth 1.0a for a consumer: holds the consumer and token parameters, signs requests with
    /// HMAC-SHA1, and trades a request token and the user's PIN for an access token.
    /// </summary>
    public class OAuthClient
    {
        /// <summary>
        /// Keyed by the oauth_ names; a null value counts as absent, since the header skips
        /// optional parameters that are null or empty.
        /// </summary>
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public string this[string name]
        {
            get { string value; return parameters.TryGetValue(name, out value) ? value : null; }
            set { parameters[name] = value; }
        }

        public string GetAuthorizationHeader(string url, string method)
        {
            string nonce = Guid.NewGuid().ToString("N");
            // Whole seconds since the Unix epoch in UTC, with any fraction truncated by the cast.
            string timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            return GetAuthorizationHeader(url, method, nonce, timestamp);
        }

        /// <summary>
        /// Signs the oauth_ parameters (all but the secrets) and the URL's query parameters; the
        /// key is the consumer secret and the token secret, each percent-encoded, joined by '&'.
        /// </summary>
        public string GetAuthorizationHeader(string url, string method, string nonce, string timestamp)
        {
            var oauth = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", this["oauth_consumer_key"] },
                { "oauth_nonce", nonce },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", timestamp },
                { "oauth_version", "1.0" }
            };
            // Only added when set, so after GetRequestToken clears the token no oauth_token entry
            // is sent.
            foreach (string name in new[] { "oauth_token", "oauth_callback", "oauth_verifier" })
            {
                if (!string.IsNullOrEmpty(this[name])) oauth[name] = this[name];
            }
            Uri uri = new Uri(url);
            var query = HttpUtility.ParseQueryString(uri.Query);
            // Each entry is encoded and joined as key=value before the ordinal sort, and every
            // query parameter of the URL is signed along with the oauth_ entries.
            var signed = oauth.Select(p => Encode(p.Key) + "=" + Encode(p.Value))
                .Concat(query.AllKeys.Select(k => Encode(k) + "=" + Encode(query[k])))
                .OrderBy(p => p, StringComparer.Ordinal);
            string baseUrl = uri.GetLeftPart(UriPartial.Path);
            string baseString = method.ToUpperInvariant() + "&" + Encode(baseUrl) + "&" + Encode(string.Join("&", signed));
            // Before any token exists the token secret is empty, so a consumer secret of abc gives
            // the key abc&.
            string key = Encode(this["oauth_consumer_secret"] ?? "") + "&" + Encode(this["oauth_token_secret"] ?? "");
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
            {
                // Added only after the base string is built, so the signature never signs itself;
                // the sorted dictionary places it among the header entries by name.
                oauth["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
            }
            return "OAuth " + string.Join(", ", oauth.Select(p => Encode(p.Key) + "=\"" + Encode(p.Value) + "\""));
        }

        /// <summary>Gets a request token for out-of-band (PIN) authorization.</summary>
        public void GetRequestToken(string url)
        {
            // Clears an earlier token so this request is signed with the consumer secret alone;
            // oob asks the service for a PIN instead of a redirect.
            this["oauth_token"] = this["oauth_token_secret"] = null;
            this["oauth_callback"] = "oob";
            Exchange(url);
            this["oauth_callback"] = null;
        }

        public string GetAuthorizeUrl(string url)
        {
            // Needs the request token from GetRequestToken, since Encode throws on a null value.
            return url + "?oauth_token=" + Encode(this["oauth_token"]);
        }

        /// <summary>Trades the request token and the user's PIN for the access token.</summary>
        public void GetAccessToken(string url, string verifier)
        {
            this["oauth_verifier"] = verifier;
            try
            {
                Exchange(url);
            }
            finally
            {
                // Cleared even when the exchange fails, so a used PIN never travels with later
                // requests.
                this["oauth_verifier"] = null;
            }
        }

        private void Exchange(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = GetAuthorizationHeader(url, "POST");
                // The reply is form-encoded, as in oauth_token=x&oauth_token_secret=y; WebClient
                // throws WebException on an error status before this is parsed.
                var answer = HttpUtility.ParseQueryString(client.UploadString(url, ""));
                if (answer["oauth_token"] == null || answer["oauth_token_secret"] == null)
                {
                    throw new WebException("The service gave no token.");
                }
                // Reached only with both values present, so a bad reply leaves the stored token as
                // it was; after GetAccessToken the request token is replaced by the access token.
                this["oauth_token"] = answer["oauth_token"];
                this["oauth_token_secret"] = answer["oauth_token_secret"];
            }
        }

        /// <summary>Percent-encodes as RFC 3986 asks: all but letters, digits and -._~.</summary>
        public static string Encode(string value)
        {
            StringBuilder result = new StringBuilder();
            // Works on UTF-8 bytes, so é becomes %C3%A9 and a space becomes %20; bytes of 0x80 and
            // up never match a letter and are always escaped.
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || "-._~".IndexOf(c) >= 0)
                    result.Append(c);
                else
                    result.Append('%').Append(b.ToString("X2"));
            }
            return result.ToString();
        }
    }
}
