using System;

namespace App.Barcodes
{
    /// <summary>
    /// The feature switches kept in the program's settings: a feature is on when its name is in
    /// the Features setting.
    /// </summary>
    public class FeatureGate
    {
        public static readonly FeatureGate Features = new FeatureGate();

        public bool IsEnabled(string name)
        {
            return Array.IndexOf(StartupConfig.Features, name) >= 0;
        }
    }
}
