// Stand-in for the engine's object cloning behind Object.Instantiate (Unity 5.5/5.6 engine core): copies a GameObject
// with its children and components. Components are copied field by field by reflection, the fields the engine would
// serialize (public or [SerializeField], not [NonSerialized]); references into the copied hierarchy point to the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Makes the copies Object.Instantiate returns.
    /// </summary>
    internal static class ObjectCopier
    {
        private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private const int MaxDepth = 10;

        private static readonly Dictionary<Type, FieldInfo[]> _fields = new Dictionary<Type, FieldInfo[]>();

        public static Object Copy(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceObject = original as GameObject;
            Component sourceComponent = original as Component;
            if (sourceComponent != null)
            {
                sourceObject = sourceComponent.gameObject;
            }
            if (sourceObject == null)
            {
                return CopyAsset(original);
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            EngineLoop.BeginDefer();
            try
            {
                GameObject copy = CopyHierarchy(sourceObject, map);
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component && !(pair.Key is Transform))
                    {
                        CopyFields(pair.Key, pair.Value, map, 0);
                    }
                }
                copy.name = sourceObject.name + "(Clone)";
                if (parent != null)
                {
                    copy.transform.SetParent(parent, worldPositionStays);
                }
            }
            finally
            {
                EngineLoop.EndDefer();
            }
            return map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActive(source.activeSelf);
            Transform from = source.transform;
            Transform to = copy.transform;
            map[from] = to;
            to.CopyPlacement(from);
            foreach (Component component in source.ComponentList)
            {
                if (component is Transform || component._destroyed)
                {
                    continue;
                }
                Component added = (Component)Activator.CreateInstance(component.GetType(), true);
                added.Attach(copy);
                copy.ComponentList.Add(added);
                map[component] = added;
                Behaviour behaviour = component as Behaviour;
                if (behaviour != null && !behaviour.enabled)
                {
                    ((Behaviour)added).enabled = false;
                }
            }
            foreach (Component component in copy.ComponentList.ToArray())
            {
                if (!(component is Transform))
                {
                    EngineLoop.ComponentAdded(component);
                }
            }
            foreach (Transform child in from.Children)
            {
                GameObject childCopy = CopyHierarchy(child.gameObject, map);
                childCopy.transform.SetParent(to, false);
            }
            return copy;
        }

        /// <summary>
        /// Copies a non-scene object: a scriptable object by its serialized fields, an engine asset whole.
        /// </summary>
        private static Object CopyAsset(Object original)
        {
            Object copy;
            if (original is ScriptableObject)
            {
                copy = (Object)Activator.CreateInstance(original.GetType(), true);
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                map[original] = copy;
                CopyFields(original, copy, map, 0);
            }
            else
            {
                copy = original.CloneObject();
            }
            copy.name = original.name + "(Clone)";
            return copy;
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo field in Fields(source.GetType()))
            {
                object value;
                if (TryCopyValue(field.GetValue(source), field.FieldType, map, depth, out value))
                {
                    field.SetValue(target, value);
                }
            }
            // Only the copy gets OnAfterDeserialize here; Unity's Instantiate also calls
            // OnBeforeSerialize on the original before its fields are read.
            ISerializationCallbackReceiver receiver = target as ISerializationCallbackReceiver;
            if (receiver != null)
            {
                receiver.OnAfterDeserialize();
            }
        }

        /// <summary>
        /// The copy of a field value the engine would serialize; false for a value it would not.
        /// </summary>
        private static bool TryCopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = null;
            if (typeof(Object).IsAssignableFrom(declared))
            {
                Object reference = value as Object;
                Object mapped;
                copy = reference != null && map.TryGetValue(reference, out mapped) ? mapped : value;
                return true;
            }
            // Any struct value is copied whole here, while Unity copies a custom struct field only
            // when the struct is marked [Serializable], so Unity leaves other struct fields at
            // their defaults in the clone.
            if (declared.IsPrimitive || declared.IsEnum || declared == typeof(string) || declared.IsValueType)
            {
                copy = value;
                return true;
            }
            if (depth >= MaxDepth || typeof(Delegate).IsAssignableFrom(declared))
            {
                return false;
            }
            if (declared.IsArray && declared.GetArrayRank() == 1)
            {
                if (value == null)
                {
                    // A null array stays null in the copy, unlike Unity, whose serializer has no
                    // null for serialized arrays and gives the clone an empty array.
                    return true;
                }
                Array array = (Array)value;
                Type element = declared.GetElementType();
                Array result = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    if (!TryCopyValue(array.GetValue(i), element, map, depth + 1, out item))
                    {
                        return false;
                    }
                    result.SetValue(item, i);
                }
                copy = result;
                return true;
            }
            if (declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (value == null)
                {
                    // A null list stays null in the copy, unlike Unity, which gives the clone an
                    // empty list.
                    return true;
                }
                Type element = declared.GetGenericArguments()[0];
                IList result = (IList)Activator.CreateInstance(declared);
                foreach (object entry in (IList)value)
                {
                    object item;
                    if (!TryCopyValue(entry, element, map, depth + 1, out item))
                    {
                        return false;
                    }
                    result.Add(item);
                }
                copy = result;
                return true;
            }
            if (declared.IsClass && !declared.IsAbstract && declared.IsDefined(typeof(SerializableAttribute), false))
            {
                if (value == null)
                {
                    // A null field stays null in the copy, unlike Unity, which fills a null
                    // serializable class field with a new instance that has default field values.
                    return true;
                }
                // The copy takes the value's runtime type, while Unity builds the field's declared
                // type, which drops the fields of a derived class.
                object result = Activator.CreateInstance(value.GetType(), true);
                CopyFields(value, result, map, depth + 1);
                copy = result;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The serialized fields of a type and its bases, down to the engine's own object classes.
        /// </summary>
        private static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (_fields.TryGetValue(type, out fields))
            {
                return fields;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type current = type; current != null && current != typeof(Object) && current != typeof(Component)
                && current != typeof(Behaviour) && current != typeof(MonoBehaviour); current = current.BaseType)
            {
                foreach (FieldInfo field in current.GetFields(FieldFlags))
                {
                    if (field.IsInitOnly || field.IsLiteral || field.IsNotSerialized)
                    {
                        continue;
                    }
                    // The stand-in's own classes keep their state in private fields: those are copied too.
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField), false) || current.Assembly == typeof(Object).Assembly)
                    {
                        list.Add(field);
                    }
                }
            }
            fields = list.ToArray();
            _fields[type] = fields;
            return fields;
        }
    }
}
