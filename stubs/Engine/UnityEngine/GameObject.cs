// Stand-in for UnityEngine.GameObject (Unity 5.5/5.6 engine core): an object in a scene holding a Transform and
// components, with the engine's active state, component queries and life cycle (run by EngineLoop).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// An object in a scene: a name, an active flag, a Transform and a list of components.
    /// </summary>
    public sealed class GameObject : Object
    {
        /// <summary>
        /// Every live GameObject, in creation order.
        /// </summary>
        internal static readonly List<GameObject> All = new List<GameObject>();

        private readonly List<Component> _components = new List<Component>();
        private Transform _transform;
        private bool _activeSelf = true;
        internal bool _destroying;
        internal bool _isAsset;
        internal SceneData _scene;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, new Type[0])
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool wantsRect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            _transform = wantsRect ? new RectTransform() : new Transform();
            _transform.Attach(this);
            _components.Add(_transform);
            All.Add(this);
            SceneManager.TargetSceneForNewObjects().AddRoot(_transform);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform) && type != typeof(Transform))
                {
                    AddComponent(type);
                }
            }
        }

        internal List<Component> ComponentList
        {
            get { return _components; }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!_activeSelf || _destroying || _isAsset)
                {
                    return false;
                }
                Transform parent = _transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>
        /// Any string is stored as the tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public Scene scene
        {
            get { return new Scene(_scene); }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            _activeSelf = value;
            EngineLoop.RefreshHierarchy(this);
        }

        /// <summary>
        /// Turns the object into a prefab asset: out of its scene and out of the life cycle.
        /// </summary>
        internal void MakeAsset()
        {
            if (_isAsset)
            {
                return;
            }
            _transform.DetachFromParent();
            _isAsset = true;
            SceneManager.AssetScene.AddRoot(_transform);
            EngineLoop.RefreshHierarchy(this);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // This stub adds only a MeshRenderer, unlike Unity, which also gives the primitive a
            // MeshFilter holding the shape's mesh and a collider.
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshRenderer>();
            return go;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                return ReplaceTransform(componentType);
            }
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type type in new[] { required.m_Type0, required.m_Type1 })
                {
                    if (type != null && GetComponent(type) == null)
                    {
                        AddComponent(type);
                    }
                }
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.Attach(this);
            _components.Add(component);
            EngineLoop.ComponentAdded(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in _components)
            {
                if (component is T && !component._destroyed)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in _components)
            {
                if (type.IsInstanceOfType(component) && !component._destroyed)
                {
                    return component;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            CollectOwn(result);
            return result.ToArray();
        }

        public void GetComponents(Type type, List<Component> results)
        {
            results.Clear();
            foreach (Component component in _components)
            {
                if (type.IsInstanceOfType(component) && !component._destroyed)
                {
                    results.Add(component);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.Count > 0 ? result[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            GetComponentsInChildren(false, results);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(results, includeInactive);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> all = new List<Component>();
            CollectInChildren(all, false);
            return all.FindAll(type.IsInstanceOfType).ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform current = _transform; current != null; current = current.parent)
            {
                if (current.gameObject.activeInHierarchy)
                {
                    T found = current.gameObject.GetComponent<T>();
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return default(T);
        }

        private void CollectOwn<T>(List<T> result)
        {
            foreach (Component component in _components)
            {
                if (component is T && !component._destroyed)
                {
                    result.Add((T)(object)component);
                }
            }
        }

        private void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            CollectOwn(result);
            foreach (Transform child in _transform.Children)
            {
                child.gameObject.CollectInChildren(result, includeInactive);
            }
        }

        /// <summary>
        /// Swaps the plain Transform for a RectTransform (or back), keeping place, values and children.
        /// </summary>
        private Component ReplaceTransform(Type type)
        {
            if (type.IsInstanceOfType(_transform))
            {
                return _transform;
            }
            Transform replacement = type == typeof(RectTransform) ? new RectTransform() : new Transform();
            replacement.Attach(this);
            replacement.TakeOver(_transform);
            _components[_components.IndexOf(_transform)] = replacement;
            _transform._destroyed = true;
            _transform = replacement;
            return replacement;
        }

        internal override void OnDestroyObject()
        {
            if (_destroyed || _destroying)
            {
                return;
            }
            _destroying = true;
            EngineLoop.RefreshHierarchy(this);
            _transform.DetachFromParent();
            TearDown();
        }

        private void TearDown()
        {
            _destroying = true;
            foreach (Transform child in _transform.Children.ToArray())
            {
                child.gameObject.TearDown();
            }
            foreach (Component component in _components.ToArray())
            {
                EngineLoop.ComponentDestroyed(component);
            }
            _destroyed = true;
            All.Remove(this);
        }
    }

    /// <summary>
    /// The built-in primitive shapes of GameObject.CreatePrimitive.
    /// </summary>
    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5
    }
}
