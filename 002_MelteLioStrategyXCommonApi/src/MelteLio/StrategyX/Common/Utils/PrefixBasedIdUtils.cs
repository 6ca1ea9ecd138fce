using System;

namespace MelteLio.StrategyX.Common.Utils
{
    /// <summary>
    /// Ids made of a prefix and a number, such as "Booster25": the wire carries only the number,
    /// and the prefix is the name of the id kind.
    /// </summary>
    public static class PrefixBasedIdUtils
    {
        public static string DecompressPrefixBasedId(int compressedId, PrefixBasedIdKind kind)
        {
            return kind.ToString() + compressedId;
        }

        public static bool TryCompressPrefixBasedId(string id, PrefixBasedIdKind kind, out int compressedId)
        {
            compressedId = 0;
            var prefix = kind.ToString();
            return id != null && id.StartsWith(prefix, StringComparison.Ordinal)
                && int.TryParse(id.Substring(prefix.Length), out compressedId);
        }
    }
}
