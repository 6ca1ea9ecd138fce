using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Utils
{
    /// <summary>
    /// Pool of instances of one prefab. A released instance is hidden and handed out again by a
    /// later Instantiate; only instances handed out and not yet released count as instantiated.
    /// </summary>
    public class PrefabPoolFactory : IDisposable
    {
        private readonly GameObject _prefab;
        private readonly Stack<GameObject> _pool = new Stack<GameObject>();
        private readonly HashSet<GameObject> _instances = new HashSet<GameObject>();

        public PrefabPoolFactory(GameObject prefab)
        {
            _prefab = prefab;
        }

        public virtual GameObject Prefab
        {
            get { return _prefab; }
        }

        public T Instantiate<T>() where T : Component
        {
            return Instantiate<T>(null);
        }

        /// <summary>
        /// The instance keeps its local position, rotation and scale under the parent.
        /// </summary>
        public T Instantiate<T>(Transform parent) where T : Component
        {
            GameObject instance = null;
            // Pooled instances destroyed with their parent meanwhile are skipped.
            while (instance == null && _pool.Count != 0)
            {
                instance = _pool.Pop();
            }

            if (instance == null)
            {
                instance = Object.Instantiate(Prefab, parent, false);
            }
            else if (instance.transform.parent != parent)
            {
                instance.transform.SetParent(parent, false);
            }

            instance.SetActive(true);
            _instances.Add(instance);
            return instance.GetComponent<T>();
        }

        public void Release(Component instance)
        {
            Release(instance.gameObject);
        }

        /// <summary>
        /// An instance this pool did not hand out, or already released, is ignored.
        /// </summary>
        public void Release(GameObject instance)
        {
            if (_instances.Remove(instance))
            {
                instance.SetActive(false);
                _pool.Push(instance);
            }
        }

        public bool IsInstantiated(GameObject instance)
        {
            return _instances.Contains(instance);
        }

        public void ReleaseAll()
        {
            foreach (GameObject instance in new List<GameObject>(_instances))
            {
                Release(instance);
            }
        }

        /// <summary>
        /// Destroys the released instances kept for reuse; handed-out ones stay.
        /// </summary>
        public void Collect()
        {
            while (_pool.Count != 0)
            {
                GameObject instance = _pool.Pop();
                if (instance != null)
                    Object.Destroy(instance);
            }
        }

        /// <summary>
        /// Destroys every instance, handed out or pooled.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (GameObject instance in _instances)
            {
                if (instance != null)
                    Object.Destroy(instance);
            }
            _instances.Clear();
            Collect();
        }
    }

    /// <summary>
    /// Pool of instances of one prefab component; see PrefabPoolFactory.
    /// </summary>
    public class PrefabPoolFactory<T> : IDisposable where T : Component
    {
        private readonly PrefabPoolFactory _pool;

        public PrefabPoolFactory(T prefab)
        {
            _pool = new PrefabPoolFactory(prefab.gameObject);
        }

        public T Instantiate(Transform parent)
        {
            return _pool.Instantiate<T>(parent);
        }

        public void Release(T instance)
        {
            _pool.Release(instance);
        }

        public bool IsInstantiated(T instance)
        {
            return _pool.IsInstantiated(instance.gameObject);
        }

        public void ReleaseAll()
        {
            _pool.ReleaseAll();
        }

        public void Dispose()
        {
            _pool.Dispose();
        }
    }
}
