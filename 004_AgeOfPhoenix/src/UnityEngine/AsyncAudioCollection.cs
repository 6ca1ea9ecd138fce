namespace UnityEngine
{
    /// <summary>
    /// An asset holding several audio clips, loaded from a bundle in one piece and looked up by clip name.
    /// </summary>
    public class AsyncAudioCollection : ScriptableObject
    {
        public AudioClip[] Clips;
    }
}
