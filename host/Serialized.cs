// Part of the start program (see Program.cs): scenes and prefabs are not in the project, so the builders put their
// objects together in code and fill in the serialized fields the client's code reads, as the engine does when it
// loads a scene.
using System;
using System.Reflection;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Puts scene objects together: objects under a parent, and the serialized fields of their components.
    /// </summary>
    internal static class Serialized
    {
        internal const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// A new object under the parent (or at the scene's root when parent is null).
        /// </summary>
        public static GameObject Child(string name, GameObject parent)
        {
            var gameObject = new GameObject(name);
            if (parent != null)
            {
                gameObject.transform.SetParent(parent.transform, false);
            }
            return gameObject;
        }

        /// <summary>
        /// A new object under the parent holding a component of type T.
        /// </summary>
        public static T Child<T>(string name, GameObject parent) where T : Component
        {
            return Child(name, parent).AddComponent<T>();
        }

        /// <summary>
        /// Sets a serialized field (public, or marked SerializeField) of the target or its base types.
        /// </summary>
        public static void Set(object target, string fieldName, object value)
        {
            for (var type = target.GetType(); type != null && type != typeof(UnityEngine.Object); type = type.BaseType)
            {
                var field = type.GetField(fieldName, FieldFlags);
                if (field == null)
                {
                    continue;
                }
                if (!IsSerialized(field))
                {
                    throw new ArgumentException(type.Name + "." + fieldName + " is not serialized");
                }
                field.SetValue(target, value);
                return;
            }
            throw new ArgumentException(target.GetType().Name + " has no field " + fieldName);
        }

        /// <summary>
        /// Whether the engine serializes the field: public or marked SerializeField, and neither readonly, const nor
        /// NonSerialized.
        /// </summary>
        public static bool IsSerialized(FieldInfo field)
        {
            return !field.IsInitOnly && !field.IsLiteral && !field.IsNotSerialized
                && (field.IsPublic || field.GetCustomAttribute<SerializeField>() != null);
        }
    }
}
