// Stand-in for UnityEngine.SceneManagement.Scene (Unity 5.5/5.6): a handle to a loaded scene.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A handle to a scene; SceneManager keeps the scene itself.
    /// </summary>
    public struct Scene
    {
        private readonly SceneData _data;

        internal Scene(SceneData data)
        {
            _data = data;
        }

        internal SceneData Data
        {
            get { return _data; }
        }

        public override bool Equals(object other)
        {
            return other is Scene && _data == ((Scene)other)._data;
        }

        public override int GetHashCode()
        {
            return _data != null ? _data.GetHashCode() : 0;
        }
    }

    /// <summary>
    /// What the stand-in keeps of a scene: its name and root objects.
    /// </summary>
    internal sealed class SceneData
    {
        public readonly string Name;
        public readonly List<Transform> Roots = new List<Transform>();

        public SceneData(string name)
        {
            Name = name;
        }

        public void AddRoot(Transform root)
        {
            root.SetScene(this);
            Roots.Add(root);
        }
    }
}
