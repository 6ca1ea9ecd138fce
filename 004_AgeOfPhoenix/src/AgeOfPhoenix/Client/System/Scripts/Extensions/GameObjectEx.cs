/*
 * Unity helpers for copying components by reflection, instantiating prefabs under a parent,
 * setting layers across a hierarchy, and fetching or adding components. Dublicate copies a source
 * onto a newly added component. AddComponent adds a component and then uses GetCopyOf to pull the
 * source's public properties and fields into it. Every instantiation keeps local transform values
 * relative to the parent.
 */
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.System.Scripts.Extensions
{
    public static class GameObjectEx
    {
        /// <summary>
        /// Dublicates a component with an optional target GameObject
        /// </summary>
        public static T Dublicate<T>(this T source, GameObject go = null) where T : Component
        {
            // Without a target, the copy is added to the source's own GameObject.
            if (go==null)go = source.gameObject;
            T tar = go.AddComponent(source.GetType()) as T;
            Type type = source.GetType();
            
            // DeclaredOnly limits copying to members declared on the runtime type itself, so
            // members inherited from base classes are not copied.
            const BindingFlags flags = BindingFlags.Default | 
                BindingFlags.DeclaredOnly | 
                BindingFlags.Public | 
                BindingFlags.NonPublic | 
                BindingFlags.Instance |
                BindingFlags.FlattenHierarchy;
            if (source is MonoBehaviour)
            {
                // MonoBehaviour fields, public and private, are assigned directly, so
                // reference-type fields end up shared between source and copy.
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    field.SetValue(tar, field.GetValue(source));
                }
            }
            else
            {
                foreach (PropertyInfo prop in type.GetProperties(flags))
                {
                    // Other components copy properties that are both readable and writable,
                    // skipping obsolete ones; a getter or setter that throws is silently skipped.
                    if (!prop.CanWrite || !prop.CanRead) continue;
                    if (prop.GetCustomAttributes(typeof(ObsoleteAttribute), true).Length > 0)
                        continue;
                    
                    try
                    {
                        var value = prop.GetValue(source, null);
                        prop.SetValue(tar, value, null);
                    }
                    catch
                    {
                    }
                }
            }
            return tar;
        }

        public static T InstantiatePrefab<T>(this GameObject prefab, Transform parent)
        {
            // With worldPositionStays false, the prefab's local position, rotation and scale are
            // kept under the new parent. GetComponent searches only the root object.
            var instance = Object.Instantiate(prefab, parent, false);
            return instance.GetComponent<T>();
        }

        public static GameObject InstantiatePrefab(this GameObject prefab, Transform parent)
        {
            return Object.Instantiate(prefab, parent, false);
        }

        public static T InstantiatePrefab<T>(this T source, Transform parent) where T:Component
        {
            var instance = Object.Instantiate(source.gameObject, parent, false);
            return instance.GetComponent<T>();
        }

        public static void SetLayer(this GameObject @this, string layer, bool recursively = true)
        {
            @this.layer = LayerMask.NameToLayer(layer);
            if (recursively)
                foreach (Transform trans in @this.transform)
                    trans.gameObject.SetLayer(layer);
        }

        /// <summary>
        /// Creates a copy of a component...
        /// </summary>
        /// <typeparam name="T">Component type</typeparam>
        /// <param name="comp">The component to copy</param>
        /// <param name="other">The component where all the properties will be copied  to</param>
        public static T GetCopyOf<T>(this Component comp, T other) where T : Component
        {
            // Values flow from other into comp. The runtime types must match exactly, or null is
            // returned.
            Type type = comp.GetType();
            if (type != other.GetType()) return null;
            // Only public properties and fields are copied. Property errors are swallowed, but
            // field writes are not wrapped in a try.
            foreach (var pinfo in type.GetProperties())
            {
                if (pinfo.CanWrite)
                {
                    try
                    {
                        pinfo.SetValue(comp, pinfo.GetValue(other, null), null);
                    }
                    catch
                    {
                    }
                }
            }
            foreach (var finfo in type.GetFields())
            {
                finfo.SetValue(comp, finfo.GetValue(other));
            }
            return comp as T;
        }

        /// <summary>
        ///  Creates a copy of an object and adds it to the GameObject that holds the component
        /// </summary>
        public static T AddComponent<T>(this GameObject go, T toAdd) where T : Component
        {
            // The new component gets the runtime type of toAdd, then receives its public property
            // and field values through GetCopyOf.
            return go.AddComponent(toAdd.GetType()).GetCopyOf(toAdd);
        }


        public static T GetOrAddComponent<T>(this GameObject go) where T : Component
        {
            T ret = go.GetComponent<T>();
            
            // Unity's overloaded null check treats a destroyed component as missing, so a new one
            // is added in that case.
            if (ret == null)
                ret = go.AddComponent<T>();
            
            return ret;
        }
        
    }
}
