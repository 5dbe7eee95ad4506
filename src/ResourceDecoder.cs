using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace App.Barcodes
{
    /// <summary>
    /// Turns the embedded stream into bytes: reads a flag byte, then optionally DES-decrypts and
    /// deflate-decompresses. Both buffers are shared statics.
    /// </summary>
    class ResourceDecoder
    {
        static readonly private object thisLock;
        static readonly private MemoryStream decryptBuffer;
        static readonly private MemoryStream decompressBuffer;

        /// <summary>
        /// Returns the 8-byte token from the assembly full name, or null when unsigned, absent or
        /// unparsable.
        /// </summary>
        private static Byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                // The assembly full name contains the public key token in the format
                // "publickeytoken=01abed82..."
                string f = assembly.FullName;

                int i = f.IndexOf("PublicKeyToken=");
                if (i < 0)
                {
                    i = f.IndexOf("publickeytoken=");
                }
                if (i < 0)
                {
                    return null;
                }
                // 15 is the length of "PublicKeyToken=", so i now points at the first hex digit.
                i += 15;
                if (f[i] == 'n' || f[i] == 'N')
                {
                    // The assembly is not signed ("PublicKeyToken=null").
                    return null;
                }

                // The token is 16 hex digits, which is 8 bytes.
                string s = f.Substring(i, 16);
                Int64 key = Int64.Parse(s, System.Globalization.NumberStyles.HexNumber);

                // convert from little to big endian
                Byte[] keyInByteArray = BitConverter.GetBytes(key);
                // On little-endian machines GetBytes puts the low byte first; reversing restores
                // the written order, so "01ab..." starts with 0x01.
                Array.Reverse(keyInByteArray);
                return keyInByteArray;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Serializes use of the shared static buffers.
        /// </summary>
        internal static byte[] DecodeSynchronized(Stream stream)
        {
            /// <summary>
            /// This method puts a lock around the read method.  If a sandboxed process is not
            /// allowed to take the lock a HostProtectionException will be thrown and the caller
            /// will then read the resource without it.
            /// </summary>
            Monitor.Enter(thisLock);
            try
            {
                return DecodeStream(97, stream);
            }
            finally
            {
                Monitor.Exit(thisLock);
            }
        }

        /// <summary>
        /// Falls back to an unlocked decode when taking the lock raises HostProtectionException.
        /// </summary>
        internal static byte[] Decode(long seed, Stream stream)
        {
            try
            {
                return DecodeSynchronized(stream);
            }
            catch (System.Security.HostProtectionException)
            {
                return DecodeStream(97, stream);
            }
        }

        internal static byte[] DecodeStream(long seed, Stream stream)
        {
            /// <summary>
            /// Any resource read should run through this method.  This method will check 
            /// the resource to see if it has the flag set for whether or not the resource is
            /// compressed and/or encrypted. After determining this it will do any needed manipulations
            /// and return the decrypted data.
            /// </summary>
            Stream s1 = stream;
            MemoryStream ms1 = null;
            // The first byte is stored inverted. Bit 0x2 means encrypted, bit 0x8 compressed; a
            // stored 0xF5 inverts to low byte 0x0A, so both are set.
            UInt16 flags = (UInt16)stream.ReadByte();
            flags = (UInt16)~flags;
            // Skips the rest of the 4-byte header.
            for (int i = 1; i < 4; i++)
            {
                Byte b = (Byte)stream.ReadByte();
            }
            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] iv = new byte[8];

                // The IV and the key are the next 8 bytes each, in that order.
                stream.Read(iv, 0x0, 0x8);

                des.IV = iv;
                byte[] des_key = new byte[8];

                stream.Read(des_key, 0x0, 0x8);

                bool m = true;

                foreach (Byte b in des_key)
                {
                    if (b != 0x0)
                    {
                        m = false;
                        break;
                    }
                }
                // When every stored key byte is zero, the key comes from the assembly's public key
                // token instead.
                if (m)
                {
                    des_key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }


                des.Key = des_key;

                // Rewinds the shared buffer so output is written from its start.
                decryptBuffer.Position = 0;

                ICryptoTransform desdecrypt = des.CreateDecryptor();
                Int32 blockSize_input = desdecrypt.InputBlockSize;
                Int32 blockSize_output = desdecrypt.OutputBlockSize;
                byte[] out_buffer = new byte[desdecrypt.OutputBlockSize];
                byte[] in_buffer = new byte[desdecrypt.InputBlockSize];

                Int32 read;
                int i = (int)stream.Position;
                // Strict less-than always leaves the last block for TransformFinalBlock. With 24
                // bytes left and 8-byte blocks, 16 go through the loop and 8 through the final
                // call.
                while (i + blockSize_input < stream.Length)
                {
                    stream.Read(in_buffer, 0x0, blockSize_input);
                    read = desdecrypt.TransformBlock(in_buffer, 0x0, blockSize_input, out_buffer, 0x0);
                    decryptBuffer.Write(out_buffer, 0x0, read);
                    i += blockSize_input;
                }
                stream.Read(in_buffer, 0x0, (Int32)(stream.Length - i));
                byte[] doutput = desdecrypt.TransformFinalBlock(in_buffer, 0x0, (Int32)(stream.Length - i));
                decryptBuffer.Write(doutput, 0x0, (Int32)(doutput.Length));

                // Later steps read the decrypted bytes instead of the raw stream.
                s1 = decryptBuffer;
                s1.Position = 0;
                ms1 = decryptBuffer;
            }


            if ((flags & 0x8) != 0)
            {
                // Any exception while decompressing is dropped. The result is then the decrypted
                // data, or the raw rest of the stream when not encrypted.
                try
                {
                    decompressBuffer.Position = 0;
                    System.IO.Compression.DeflateStream decompressor = new System.IO.Compression.DeflateStream(s1, System.IO.Compression.CompressionMode.Decompress);
                    Int32 bufferUnitSize = 1000;
                    byte[] uncompressor_input_buffer = new byte[bufferUnitSize];
                    Int32 decompressedBytesCnt;
                    // Reads 1000-byte pieces until a read returns fewer than 1000.
                    do
                    {
                        decompressedBytesCnt = decompressor.Read(uncompressor_input_buffer, 0, bufferUnitSize);

                        if (decompressedBytesCnt > 0)
                        {
                            decompressBuffer.Write(uncompressor_input_buffer, 0, decompressedBytesCnt);
                        }
                    }
                    while (decompressedBytesCnt >= bufferUnitSize);
                    ms1 = decompressBuffer;
                }
                catch (Exception)
                {
                }

            }

            if (ms1 != null)
            {
                return ms1.ToArray();
            }
            else
            {
                // With neither flag set, returns everything after the header.
                byte[] outBuffer = new byte[stream.Length - stream.Position];

                int r = stream.Read(outBuffer, 0x0, outBuffer.Length);
                return outBuffer;

            }
        }

        /// <summary>
        /// Creates the buffers and the lock before any decode can run.
        /// </summary>
        static ResourceDecoder()
        {
            /// <summary>
            /// This method is used to initialize the buffers for the resource data.
            /// These are two MemoryStream objects. One is used to decompress the data and the other is used to 
            /// decrypt it.
            /// </summary>
            decryptBuffer = new System.IO.MemoryStream(0);
            decompressBuffer = new System.IO.MemoryStream(0);


            thisLock = new object();
        }
    }
}
