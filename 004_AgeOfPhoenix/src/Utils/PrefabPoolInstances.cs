using UnityEngine;

namespace Utils
{
    /// <summary>
    /// The instances of a loaded AsyncPrefab: pooled ones, and single ones that destroy themselves
    /// on release.
    /// </summary>
    public class PrefabPoolInstances : PrefabPoolFactory
    {
        public PrefabPoolInstances(GameObject prefab) : base(prefab)
        {
        }

        public PrefabInstance Instantiate(Transform parent)
        {
            return new PrefabInstance(Prefab, parent);
        }
    }
}
