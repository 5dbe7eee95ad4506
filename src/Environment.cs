using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace App.Barcodes
{
    /// <summary>
    /// The install record (this version's GUID and the date of the first start, which the trial
    /// counts from) and the activation of a product key by the activation server.
    /// </summary>
    public static class Environment
    {
        private static string acceptedKey;

        public static string VersionGUID { get; set; }

        internal static string InstallRecord
        {
            get { return Path.Combine(AppBootstrap.DataFolder, "install.dat"); }
        }

        internal static string ActivationRecord
        {
            get { return Path.Combine(AppBootstrap.DataFolder, "activation.dat"); }
        }

        /// <summary>The install record holds this version's GUID.</summary>
        public static bool IsValid()
        {
            return HoldsThisVersion(InstallRecord);
        }

        /// <summary>The record exists and its first line is this version's GUID.</summary>
        internal static bool HoldsThisVersion(string record)
        {
            return File.Exists(record) && File.ReadAllLines(record)[0] == VersionGUID;
        }

        public static void Register()
        {
            File.WriteAllLines(InstallRecord, new[] { VersionGUID, DateTime.Today.ToString("yyyy-MM-dd") });
        }

        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Sends the key and this version's GUID to the activation server and returns its verdict;
        /// throws when the server can't be reached, and TextResource04 when the key is in use.
        /// </summary>
        public static bool IsValidKey(string key)
        {
            string answer;
            using (WebClient client = new WebClient())
            {
                byte[] reply = client.UploadValues(StartupConfig.ActivationServer, new NameValueCollection { { "key", key }, { "guid", VersionGUID } });
                answer = Encoding.UTF8.GetString(reply).Trim();
            }
            if (answer == "used")
            {
                throw new TextResource04();
            }
            acceptedKey = answer == "valid" ? key : null;
            return acceptedKey != null;
        }

        /// <summary>Records the key that the server accepted in this run; without one, nothing.</summary>
        public static void SaveActivation()
        {
            if (acceptedKey != null)
            {
                File.WriteAllLines(ActivationRecord, new[] { VersionGUID, acceptedKey });
            }
        }
    }
}
