using AgeOfPhoenix.Client.System.Scripts.Extensions;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Puts an AsyncSprite on an Image through the image's AsyncImage, which is added on first use.
    /// A null sprite clears the image.
    /// </summary>
    public static class AsyncImageUtils
    {
        public static void Set(this Image image, AsyncSprite sprite)
        {
            image.gameObject.GetOrAddComponent<AsyncImage>().Set(sprite);
        }
    }
}
