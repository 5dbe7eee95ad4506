using System;
using System.Reflection;

namespace App.Barcodes
{
    /// <summary>
    /// Holds the embedded values table, decoded once like the string table. Values are read as
    /// 4-byte ints or floats at their byte offset.
    /// </summary>
    static class ConfigValues
    {
        internal static readonly byte[] Data = ResourceDecoder.Decode(97, Assembly.GetExecutingAssembly().GetManifestResourceStream("values$"));

        internal static int GetInt(int offset)
        {
            return BitConverter.ToInt32(Data, offset);
        }

        internal static float GetFloat(int offset)
        {
            return BitConverter.ToSingle(Data, offset);
        }
    }
}
