// Stand-in for UnityEngine.ScriptableObject (Unity 5.5/5.6 engine core): a data object outside scenes.
namespace UnityEngine
{
    /// <summary>
    /// A data asset that lives outside scenes (the host creates one with new).
    /// </summary>
    public class ScriptableObject : Object
    {
    }
}
