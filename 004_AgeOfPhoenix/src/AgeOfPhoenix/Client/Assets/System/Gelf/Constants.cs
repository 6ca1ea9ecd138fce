/*
 * Holds shared constants for the Gelf code: a header size of 8, a chunk size of 1024 and UTF-8 for
 * text.
 */
using System.Text;

namespace AgeOfPhoenix.Client.Assets.System.Gelf {
    internal static class Constants {
        public const int MaxHeaderSize = 8;
        public const int MaxChunkSize = 1024;

        // Encoding "Semantics" -> http://stackoverflow.com/questions/425022/net-string-encoding-and-byte-size
        public static readonly Encoding Encoding = global::System.Text.Encoding.UTF8;
    }
}
