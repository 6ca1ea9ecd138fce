namespace UnityEngine
{
    /// <summary>
    /// Measures of a sprite.
    /// </summary>
    public static class SpriteEx
    {
        /// <summary>
        /// Width over height.
        /// </summary>
        public static float AspectRatio(this Sprite sprite)
        {
            return sprite.rect.width / sprite.rect.height;
        }
    }
}
