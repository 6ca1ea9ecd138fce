// Stand-in for UnityEngine.Object (Unity 5.5/5.6 engine core): the base of engine objects, with the engine's
// "destroyed equals null" comparison, Instantiate (a copy of an object, its children and components) and Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything the engine owns: a name, an id, and a life that Destroy ends.
    /// </summary>
    public class Object
    {
        private static int _nextInstanceId;

        private int _instanceId;
        private string _name;
        internal bool _destroyed;

        public Object()
        {
            _instanceId = ++_nextInstanceId;
        }

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A shallow copy with its own id; engine assets with inner state override it.
        /// </summary>
        internal virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy._instanceId = ++_nextInstanceId;
            return copy;
        }

        public static Object Instantiate(Object original)
        {
            return ObjectCopier.Copy(original, null, false);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)ObjectCopier.Copy(original, null, false);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)ObjectCopier.Copy(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)ObjectCopier.Copy(original, parent, worldPositionStays);
        }

        /// <summary>
        /// Destroys the object after the current frame's updates.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            EngineLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                SceneManagement.SceneManager.MoveToDontDestroyOnLoad(go.transform.root.gameObject);
            }
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), found => (T)found);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in GameObject.All)
            {
                // Only GameObjects in All and their components are searched. A ScriptableObject,
                // Material or other object that is not in a scene is never found here, whereas
                // Unity's FindObjectsOfType also returns loaded objects of those types.
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    result.Add(go);
                }
                foreach (Component component in go.ComponentList)
                {
                    if (type.IsInstanceOfType(component) && !component._destroyed)
                    {
                        result.Add(component);
                    }
                }
            }
            return result.ToArray();
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            obj.OnDestroyObject();
        }

        /// <summary>
        /// Ends this object's life; GameObject and Component tear down their parts.
        /// </summary>
        internal virtual void OnDestroyObject()
        {
            _destroyed = true;
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            Object obj = other as Object;
            if (obj == null && other != null && !(other is Object))
            {
                return false;
            }
            return this == obj;
        }

        public override int GetHashCode()
        {
            return _instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj._destroyed;
        }
    }
}
