namespace UnityEngine
{
    /// <summary>
    /// A loading indicator an AsyncImage shows over its image while the sprite loads.
    /// </summary>
    public abstract class AAsyncPreloader : MonoBehaviour
    {
        public abstract void Play(bool startFrame = false);
        public abstract void Stop();
        public abstract void SetData(AsyncPreloaderData data);
        public abstract void SetTarget(Component graphic);
    }
}
