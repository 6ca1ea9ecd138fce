using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AssetRefUtil
{
    /// <summary>
    /// A serialized reference to an asset by its Resources path; the asset is loaded on first use and
    /// kept. For a prefab, asking for a component type gives that component of the prefab.
    /// </summary>
    [Serializable]
    public class AssetRef
    {
        [SerializeField] private string _path;

        private Object _asset;

        public T GetOrLoad<T>() where T : Object
        {
            if (_asset == null)
            {
                _asset = Resources.Load(_path);
            }
            var prefab = _asset as GameObject;
            if (prefab != null && typeof(Component).IsAssignableFrom(typeof(T)))
            {
                return prefab.GetComponent(typeof(T)) as T;
            }
            return _asset as T;
        }
    }
}
