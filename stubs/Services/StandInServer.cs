// Stand-in for the remote services the program calls, in one small HTTP server on 127.0.0.1:
//   POST /api/activate                      the licence server: refuses every key ("invalid")
//   GET  /v3/shorten?login&apiKey&longUrl   the link shortener's API, reached as a proxy; the same
//                                           long link gets the same short link while it runs
//   POST /oauth/request_token, GET /oauth/authorize, POST /oauth/access_token
//                                           Twitter's PIN sign-in (a plain stand-in)
//   POST /1/statuses/update_with_media.xml  Twitter's post: checks the OAuth 1.0a signature of a
//                                           token it issued and keeps the message and image
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace Services
{
    public class StandInServer
    {
        /// <summary>The one application the Twitter stand-in knows: TwitterPoster's consumer.</summary>
        public const string ConsumerKey = "YOUR_CONSUMER_KEY", ConsumerSecret = "YOUR_CONSUMER_SECRET";
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        private readonly TcpListener listener;
        private readonly string folder;
        private readonly Dictionary<string, string> shortLinks = new Dictionary<string, string>();
        private readonly Dictionary<string, string> requestTokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> pins = new Dictionary<string, string>();
        private readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        private int posts;

        public StandInServer(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        ThreadPool.QueueUserWorkItem(_ => Serve(client));
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "standin-posts");
            var server = new StandInServer(port, folder);
            server.Start();
            Console.WriteLine("Stand-in services on http://127.0.0.1:{0}/, posts kept in {1}", server.Port, folder);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string[] requestLine = ReadLine(stream).Split(' ');
                var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
                for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                {
                    int colon = line.IndexOf(':');
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                byte[] body = new byte[int.Parse(headers["Content-Length"] ?? "0")];
                for (int read = 0; read < body.Length;) read += stream.Read(body, read, body.Length - read);
                Uri url = new Uri(requestLine[1].StartsWith("/") ? "http://" + headers["Host"] + requestLine[1] : requestLine[1]);
                int status = 200;
                string answer;
                lock (this)
                {
                    try
                    {
                        answer = Handle(requestLine[0], url, headers, body);
                    }
                    catch (Exception e)
                    {
                        // Every failure, an unknown path included, answers 401 Unauthorized with
                        // the exception text as the body, whereas an ordinary HTTP server answers
                        // an unknown path with 404 Not Found.
                        status = 401;
                        answer = e.Message;
                    }
                }
                byte[] reply = Encoding.UTF8.GetBytes(answer);
                byte[] head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n", status, status == 200 ? "OK" : "Unauthorized", reply.Length));
                stream.Write(head, 0, head.Length);
                stream.Write(reply, 0, reply.Length);
            }
        }

        private string Handle(string method, Uri url, NameValueCollection headers, byte[] body)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            switch (url.AbsolutePath)
            {
                case "/api/activate":
                    return "invalid";
                case "/v3/shorten":
                    // Any non-empty login and apiKey pass here, unlike the real shortener, which
                    // checks them against its accounts.
                    if (string.IsNullOrEmpty(query["login"]) || string.IsNullOrEmpty(query["apiKey"])) throw new Exception("INVALID_LOGIN");
                    string hash;
                    if (!shortLinks.TryGetValue(query["longUrl"], out hash))
                    {
                        shortLinks[query["longUrl"]] = hash = "s" + (shortLinks.Count + 1);
                    }
                    return string.Format("<response><status_code>200</status_code><data><url>http://sl.example/{0}</url><hash>{0}</hash><long_url>{1}</long_url></data></response>", hash, SecurityElement(query["longUrl"]));
                case "/oauth/request_token":
                    Verify(method, url, headers, null);
                    string token = NewSecret(), secret = NewSecret();
                    requestTokens[token] = secret;
                    pins[token] = new Random().Next(1000000, 9999999).ToString();
                    return "oauth_token=" + token + "&oauth_token_secret=" + secret + "&oauth_callback_confirmed=true";
                case "/oauth/authorize":
                    string pin;
                    if (!pins.TryGetValue(query["oauth_token"] ?? "", out pin)) throw new Exception("Unknown request token");
                    // The PIN is handed out without anyone logging in or approving, as one line of
                    // plain text that ends with it. Twitter's authorize page first asks the user
                    // to log in and allow the application, then shows the PIN in an HTML page.
                    return "You have allowed the application. Type this PIN there to finish: " + pin;
                case "/oauth/access_token":
                    var oauth = Verify(method, url, headers, requestTokens);
                    if (pins[oauth["oauth_token"]] != oauth["oauth_verifier"]) throw new Exception("Wrong PIN");
                    requestTokens.Remove(oauth["oauth_token"]);
                    string access = NewSecret(), accessSecret = NewSecret();
                    accessTokens[access] = accessSecret;
                    return "oauth_token=" + access + "&oauth_token_secret=" + accessSecret + "&screen_name=standin";
                case "/1/statuses/update_with_media.xml":
                    Verify(method, url, headers, accessTokens);
                    return Post(headers["Content-Type"], body);
            }
            throw new Exception("Not found: " + url.AbsolutePath);
        }

        /// <summary>Keeps the status text and the media of a multipart post, as post-N.txt and post-N.png.</summary>
        private string Post(string contentType, byte[] body)
        {
            string boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9);
            string message = null;
            byte[] media = null;
            // Each boundary stands on a line of its own, so a part ends at the line break before it.
            foreach (string part in ("\n" + Latin1.GetString(body)).Split(new[] { "\n" + boundary }, StringSplitOptions.None))
            {
                int crlf = part.IndexOf("\r\n\r\n"), lf = part.IndexOf("\n\n");
                string blank = crlf >= 0 && (lf < 0 || crlf < lf) ? "\r\n\r\n" : "\n\n";
                int split = part.IndexOf(blank);
                if (split < 0) continue;
                string head = part.Substring(0, split), content = part.Substring(split + blank.Length);
                content = content.EndsWith("\r") ? content.Substring(0, content.Length - 1) : content;
                if (head.Contains("name=\"status\"")) message = content;
                if (head.Contains("name=\"media\"")) media = Latin1.GetBytes(content);
            }
            if (message == null || media == null) throw new Exception("status and media are required");
            posts++;
            File.WriteAllText(Path.Combine(folder, "post-" + posts + ".txt"), message);
            File.WriteAllBytes(Path.Combine(folder, "post-" + posts + ".png"), media);
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><status><id>" + posts + "</id><text>" + SecurityElement(message) + "</text></status>";
        }

        /// <summary>
        /// Checks the HMAC-SHA1 signature of the Authorization header against the consumer secret
        /// and the secret of a token from the given set (none for a request token).
        /// </summary>
        private static Dictionary<string, string> Verify(string method, Uri url, NameValueCollection headers, Dictionary<string, string> tokens)
        {
            string header = headers["Authorization"] ?? "";
            if (!header.StartsWith("OAuth ")) throw new Exception("Not signed");
            var oauth = header.Substring(6).Split(',').Select(p => p.Trim().Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1].Trim('"')));
            string tokenSecret = "";
            if (tokens != null && (!oauth.ContainsKey("oauth_token") || !tokens.TryGetValue(oauth["oauth_token"], out tokenSecret))) throw new Exception("Unknown token");
            if (oauth["oauth_consumer_key"] != ConsumerKey) throw new Exception("Unknown consumer");
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            // Only the Authorization header's parameters and the URL query are signed, whereas
            // OAuth 1.0a also signs the parameters of a form-encoded request body.
            var signed = oauth.Where(p => p.Key != "oauth_signature").Select(p => Encode(p.Key) + "=" + Encode(p.Value))
                .Concat(query.AllKeys.Select(k => Encode(k) + "=" + Encode(query[k]))).OrderBy(p => p, StringComparer.Ordinal);
            string baseString = method + "&" + Encode(url.GetLeftPart(UriPartial.Path)) + "&" + Encode(string.Join("&", signed));
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(ConsumerSecret) + "&" + Encode(tokenSecret))))
            {
                // Neither oauth_timestamp nor oauth_nonce is checked, so an old timestamp or a
                // repeated nonce still passes; Twitter refuses a timestamp far from its own clock.
                if (Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString))) != oauth["oauth_signature"]) throw new Exception("Invalid signature");
            }
            return oauth;
        }

        private static string Encode(string value)
        {
            return string.Concat(Encoding.UTF8.GetBytes(value).Select(b => char.IsLetterOrDigit((char)b) && b < 128 || "-._~".IndexOf((char)b) >= 0 ? ((char)b).ToString() : "%" + b.ToString("X2")));
        }

        private static string NewSecret()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static string SecurityElement(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
