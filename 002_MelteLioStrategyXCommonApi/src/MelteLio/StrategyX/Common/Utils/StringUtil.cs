namespace MelteLio.StrategyX.Common.Utils
{
    /// <summary>
    /// String checks usable as extensions, so they read the same on a null string.
    /// </summary>
    public static class StringUtil
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }
    }
}
