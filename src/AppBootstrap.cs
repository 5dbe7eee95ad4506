using System.IO;

namespace App.Barcodes
{
    /// <summary>
    /// Prepares what the program needs before any window: the folder that holds its records.
    /// </summary>
    public static class AppBootstrap
    {
        public static string DataFolder { get; private set; }

        public static void Initialize()
        {
            DataFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "App.Barcodes");
            Directory.CreateDirectory(DataFolder);
        }
    }
}
