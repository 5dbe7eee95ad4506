/*
 * Keeps the Twitter token, its secret and a sign-in flag in per-user settings through one shared
 * instance. Changed values persist between runs only after Save on the base class is called.
 */
using System.Configuration;

namespace EasyQRMakerV2.UI
{
    /// <summary>
    /// User settings kept between runs: the Twitter token, its secret and whether sign-in completed.
    /// </summary>
    public sealed class AppSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that reads and writes through Default are
        /// thread-safe.
        /// </summary>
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
            // The "False" default means this reads false until it is set, so the unboxing cast has
            // a value to convert.
            get { return (bool)this["Completed"]; }
            set { this["Completed"] = value; }
        }
    }
}
