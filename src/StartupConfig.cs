using System.Configuration;

namespace App.Barcodes
{
    /// <summary>
    /// The program's settings from its .config file: the activation server's address, the
    /// feature switches and the addresses of the Twitter services, whose defaults are Twitter's own.
    /// </summary>
    public static class StartupConfig
    {
        public static string ActivationServer { get; private set; }
        public static string[] Features { get; private set; }
        public static string RequestTokenUrl { get; private set; }
        public static string AuthorizeUrl { get; private set; }
        public static string AccessTokenUrl { get; private set; }
        public static string UpdateWithMediaUrl { get; private set; }

        public static void Load()
        {
            ActivationServer = ConfigurationManager.AppSettings["ActivationServer"] ?? "https://vendor.example/api/activate";
            Features = (ConfigurationManager.AppSettings["Features"] ?? string.Empty).Split(',');
            RequestTokenUrl = ConfigurationManager.AppSettings["RequestTokenUrl"] ?? "https://api.twitter.com/oauth/request_token";
            AuthorizeUrl = ConfigurationManager.AppSettings["AuthorizeUrl"] ?? "https://api.twitter.com/oauth/authorize";
            AccessTokenUrl = ConfigurationManager.AppSettings["AccessTokenUrl"] ?? "https://api.twitter.com/oauth/access_token";
            UpdateWithMediaUrl = ConfigurationManager.AppSettings["UpdateWithMediaUrl"] ?? "https://upload.twitter.com/1/statuses/update_with_media.xml";
        }
    }
}
