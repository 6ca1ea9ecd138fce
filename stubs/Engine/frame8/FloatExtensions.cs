// Stand-in for the Optimized ScrollView Adapter asset's number helpers (frame8.Logic.Misc.Other.Extensions).
namespace frame8.Logic.Misc.Other.Extensions
{
    /// <summary>
    /// Number helpers.
    /// </summary>
    public static class FloatExtensions
    {
        /// <summary>
        /// Where the value lies between from (0) and to (1); a value outside the range gives a result outside 0..1.
        /// </summary>
        public static float Remap01(this float value, float from, float to)
        {
            return (value - from) / (to - from);
        }
    }
}
