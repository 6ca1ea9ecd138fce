// Stand-in for UnityEngine.SceneManagement.Scene (Unity 5.5/5.6): a handle to a loaded scene.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>A handle to a scene; SceneManager keeps the scene itself.</summary>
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

        public string name
        {
            get { return _data != null ? _data.Name : null; }
        }

        public bool IsValid()
        {
            return _data != null;
        }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            if (_data != null)
            {
                foreach (Transform root in _data.Roots)
                {
                    roots.Add(root.gameObject);
                }
            }
            return roots.ToArray();
        }

        public static bool operator ==(Scene lhs, Scene rhs)
        {
            return lhs._data == rhs._data;
        }

        public static bool operator !=(Scene lhs, Scene rhs)
        {
            return lhs._data != rhs._data;
        }

        public override bool Equals(object other)
        {
            return other is Scene && this == (Scene)other;
        }

        public override int GetHashCode()
        {
            return _data != null ? _data.GetHashCode() : 0;
        }
    }

    /// <summary>What the stand-in keeps of a scene: its name and root objects.</summary>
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
