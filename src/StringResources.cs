using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace App.Barcodes
{
    /// <summary>
    /// Holds the resource data, decoded once in the static constructor. Strings are read from it by
    /// byte offset.
    /// </summary>
    class StringResources
    {
        /// <summary>
        /// The decrypted resource data
        /// </summary>
        internal readonly static byte[] Data;

        static StringResources()
        {
            /// <summary>
            /// This method is executed before anything else in this class.  It will
            /// set up all the encrypted data.
            /// </summary>
            if (Data == null)
            {
                string resourceName = "cXJtYWtlciQ=";
                byte[] base64Decoded = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(base64Decoded, 0, base64Decoded.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                Data = ResourceDecoder.Decode(97, resourceStream);
            }

        }

        internal static string ReadString(Int32 offset)
        {
            /// <summary>
            /// This method is used to read the encrypted string resources.  The string is read
            /// from a location within the decrypted resource data
            /// </summary>
            Int32 length = 0x0;
            // Length prefix: with the high bit clear, one byte gives 0 to 127.
            if ((Data[offset] & 0x80) == 0)
            {
                length = Data[offset];
                offset++;
            }
            else if ((Data[offset] & 0x40) == 0x0)
            {
                // With bits 10 set, 14 bits over two bytes give the length; 0x81 0x02 gives 0x0102
                // = 258.
                length = (Byte)(Data[offset] & ~0x80) << 8;
                length |= Data[offset + 1];
                offset += 2;
            }
            else
            {
                // With bits 11 set, 30 bits over four bytes give the length.
                length = (Byte)(Data[offset] & ~0xC0) << 24;
                length |= Data[offset + 1] << 16;
                length |= Data[offset + 2] << 8;
                length |= Data[offset + 3];
                offset += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            // The length counts bytes of UTF-16 text, so a length of 10 yields 5 characters.
            String resourceString = Encoding.Unicode.GetString(Data, offset, length);
            // Interning makes repeated reads of one offset return the same string instance.
            return string.Intern(resourceString);
        }
    }
}
