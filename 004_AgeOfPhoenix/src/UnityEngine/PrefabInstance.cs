/*
 * Owns a single copy of a prefab created as a child of the given transform, keeping the prefab's
 * local position, rotation and scale, and destroys it on Release; a second Release is a no-op.
 */
using UnityEngine;

namespace UnityEngine
{
    public class PrefabInstance
    {
        private GameObject _instance;

        public PrefabInstance(GameObject prefab, Transform transform)
        {
            _instance = Object.Instantiate(prefab, transform, false);
        }

        public GameObject Instance { get { return _instance; } }

        public void Release()
        {
            if(_instance != null)
            {
                Object.Destroy(_instance);
                _instance = null;
            }
        }
    }
}
