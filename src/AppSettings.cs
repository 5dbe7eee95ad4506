using System.Configuration;

namespace EasyQRMakerV2.UI
{
    /// <summary>
    /// User settings kept between runs: the Twitter tokens and the addresses of the Twitter
    /// services, whose defaults are Twitter's own.
    /// </summary>
    public sealed class AppSettings : ApplicationSettingsBase
    {
        private static readonly AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());

        public static AppSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        public string Token
        {
            get { return (string)this["Token"]; }
            set { this["Token"] = value; }
        }

        [UserScopedSetting]
        public string Secret
        {
            get { return (string)this["Secret"]; }
            set { this["Secret"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Completed
        {
            get { return (bool)this["Completed"]; }
            set { this["Completed"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("https://api.twitter.com/oauth/request_token")]
        public string RequestTokenUrl
        {
            get { return (string)this["RequestTokenUrl"]; }
            set { this["RequestTokenUrl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("https://api.twitter.com/oauth/authorize")]
        public string AuthorizeUrl
        {
            get { return (string)this["AuthorizeUrl"]; }
            set { this["AuthorizeUrl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("https://api.twitter.com/oauth/access_token")]
        public string AccessTokenUrl
        {
            get { return (string)this["AccessTokenUrl"]; }
            set { this["AccessTokenUrl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("https://upload.twitter.com/1/statuses/update_with_media.xml")]
        public string UpdateWithMediaUrl
        {
            get { return (string)this["UpdateWithMediaUrl"]; }
            set { this["UpdateWithMediaUrl"] = value; }
        }
    }
}
