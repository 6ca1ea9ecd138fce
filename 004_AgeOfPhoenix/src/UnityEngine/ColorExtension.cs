namespace UnityEngine
{
    /// <summary>
    /// A copy of a colour with another alpha.
    /// </summary>
    public static class ColorExtension
    {
        public static Color WithAlpha(this Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }
}
