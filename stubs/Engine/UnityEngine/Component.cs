// Stand-in for UnityEngine.Component (Unity 5.5/5.6 engine core): a part attached to a GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything attached to a GameObject; forwards the component queries to its object.
    /// </summary>
    public class Component : Object
    {
        private GameObject _gameObject;

        // Life-cycle state kept for EngineLoop.
        internal bool _awoken;
        internal bool _enabledCalled;
        internal bool _started;
        internal bool _destroying;

        public GameObject gameObject
        {
            // Returns the stored object even after the component is destroyed, unlike Unity, which
            // throws a MissingReferenceException when the gameObject of a destroyed component is
            // read.
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject != null ? _gameObject.name : base.name; }
            set
            {
                if (_gameObject != null)
                {
                    _gameObject.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        internal void Attach(GameObject owner)
        {
            _gameObject = owner;
        }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return _gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return _gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return _gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return _gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return _gameObject.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return _gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            _gameObject.GetComponentsInChildren(results);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            _gameObject.GetComponentsInChildren(includeInactive, results);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return _gameObject.GetComponentsInChildren(type);
        }

        public T GetComponentInParent<T>()
        {
            return _gameObject.GetComponentInParent<T>();
        }

        internal override void OnDestroyObject()
        {
            if (_destroyed || _destroying)
            {
                return;
            }
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                return;
            }
            EngineLoop.ComponentDestroyed(this);
        }
    }
}
