/*
 * Extension helpers: one encodes a string with the given encoding and gzips the bytes, and the
 * others convert between DateTime and seconds since the Unix epoch as a double.
 */
using System;
using System.IO;
using System.Text;
using System.IO.Compression;

namespace AgeOfPhoenix.Client.Assets.System.Gelf {
    internal static class Extensions {
        public static byte[] GzipMessage(this string message, Encoding encoding) {
            byte[] bMessage = encoding.GetBytes(message);

            using (var memoryStream = new MemoryStream()) {
                using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress)) {
                    gzipStream.Write(bMessage, 0, bMessage.Length);
                    // Closing the gzip stream flushes the compressed data and footer into the
                    // memory stream, so ToArray has to come after it.
                    gzipStream.Close();

                    return memoryStream.ToArray();
                }
            }
        }

        public static double ToUnixTimestamp(this DateTime d) {
            return d.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        public static DateTime FromUnixTimestamp(this double d) {
            return new DateTime(1970, 1, 1, 0, 0, 0,DateTimeKind.Utc).AddSeconds(d);
        }
    }
}
