namespace UnityEngine
{
    /// <summary>
    /// A looping frame animation shown in place of a sprite that is still loading.
    /// </summary>
    public class AsyncPreloaderData
    {
        public float Fps;
        public Sprite[] Sprites;
    }
}
