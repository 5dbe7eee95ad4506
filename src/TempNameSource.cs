using System;
using System.Globalization;
using System.IO;

namespace App.Barcodes
{
    /// <summary>
    /// The trial and the registration, as the install and activation records hold them.
    /// </summary>
    public static class TempNameSource
    {
        private const int TrialDays = 30;

        /// <summary>The install record can be read.</summary>
        public static bool IsValid()
        {
            return ReadFirstStart() != null;
        }

        /// <summary>The name that the watermark shows.</summary>
        public static string GetName()
        {
            return "QR Maker";
        }

        /// <summary>An activation that the server accepted was saved for this version.</summary>
        public static bool IsRegistered()
        {
            return Environment.HoldsThisVersion(Environment.ActivationRecord);
        }

        /// <summary>Days of trial left; 0 once the trial is over or its record is missing.</summary>
        public static int GetTrialState()
        {
            DateTime? firstStart = ReadFirstStart();
            if (firstStart == null)
            {
                return 0;
            }
            return Math.Max(0, TrialDays - (DateTime.Today - firstStart.Value).Days);
        }

        /// <summary>Adds the date of registration to the install record once an activation is saved.</summary>
        public static void SaveRegistration()
        {
            if (IsRegistered())
            {
                File.AppendAllText(Environment.InstallRecord, DateTime.Today.ToString("yyyy-MM-dd") + System.Environment.NewLine);
            }
        }

        public static bool IsAdminMode()
        {
            return IsRegistered();
        }

        private static DateTime? ReadFirstStart()
        {
            DateTime date;
            string[] lines = File.Exists(Environment.InstallRecord) ? File.ReadAllLines(Environment.InstallRecord) : new string[0];
            if (lines.Length < 2 || !DateTime.TryParseExact(lines[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return null;
            }
            return date;
        }
    }
}
