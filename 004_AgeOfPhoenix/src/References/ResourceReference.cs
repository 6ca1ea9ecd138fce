/*
 * Stores a path inside a Resources folder and loads the asset at that path on demand; the generic
 * subclass fixes the asset type and lets the reference convert implicitly to the loaded asset, so
 * each read of Asset and each conversion calls Resources.Load again.
 */
using UnityEngine;
using System;

namespace References
{
    /// <summary>
    /// Pointer to Resource
    /// </summary>
    [Serializable]
    public class ResourceReference
    {
        [SerializeField]
        private string _path;

        [SerializeField]
        private Type _type;


        public ResourceReference()
        {
            _type = typeof(UnityEngine.Object);
        }


        public ResourceReference(Type type)
        {
            _type = type;
        }


        public string Path
        {
            get
            {
                return _path;
            }
        }


        public T GetAsset<T>() where T : UnityEngine.Object
        {
            // The path is relative to a Resources folder, and Resources.Load returns null when no
            // asset of type T is found there.
            return Resources.Load<T>(_path);
        }
    }


    /// <summary>
    /// Pointer to Resource
    /// </summary>
    /// <typeparam name="T">Resource Type</typeparam>
    [Serializable]
    public class ResourceReference<T> : ResourceReference where T : UnityEngine.Object
    {
        public ResourceReference() : base(typeof(T))
        {
        }


        public T Asset
        {
            get
            {
                return this.GetAsset<T>();
            }
        }


        public static implicit operator T(ResourceReference<T> value)
        {
            return value.Asset;
        }
    }
}
