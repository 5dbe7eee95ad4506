using System.Configuration;

namespace App.Barcodes
{
    /// <summary>
    /// The program's settings from its .config file: the activation server's address and the
    /// feature switches.
    /// </summary>
    public static class StartupConfig
    {
        public static string ActivationServer { get; private set; }
        public static string[] Features { get; private set; }

        public static void Load()
        {
            ActivationServer = ConfigurationManager.AppSettings["ActivationServer"] ?? "https://vendor.example/api/activate";
            Features = (ConfigurationManager.AppSettings["Features"] ?? string.Empty).Split(',');
        }
    }
}
