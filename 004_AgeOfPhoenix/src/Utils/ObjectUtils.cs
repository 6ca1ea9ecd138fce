/*
 * Turns any object into a readable string by walking it recursively, either as JSON-like text or
 * as an indented tree. Both walks test each value in the same order: null, then value types and
 * strings as leaves, then arrays, dictionaries and other collections as containers, and last any
 * other object as its instance fields followed by its instance properties, read by reflection. The
 * public Inspect picks one form, and includePrivate is passed down unchanged, so every nested
 * object is read with the same member visibility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Utils
{
	public class ObjectUtils
	{
		public static string Inspect(object value, bool asJson=false, bool includePrivate=true)
		{
			if (asJson)
			{
				return InspectAsJson(value, includePrivate);
			}
			// The tree form starts with no indent and no key, so the top line is just the type
			// name and the value, e.g. "Int32 5".
			return Inspect (value, string.Empty, null, includePrivate);
		}

		static string InspectAsJson(object obj, bool includePrivate)
		{
			if (obj == null)
			{
				return "null";
			}

			string jsonStr = string.Empty;

			// When a Type is passed in, members are looked up on that type rather than on
			// System.Type.
			var type = (obj is Type ? (Type)obj : obj.GetType());

			// Strings are not value types, so they need their own test to be written as leaves
			// instead of being walked as objects.
			if (type.IsValueType || obj is string || obj is bool || obj is int)
			{
				bool isStr = obj is string;

				if (isStr)
				{
					// Only strings are quoted; embedded quotes and backslashes are escaped.
					jsonStr += "\"";
				}

				jsonStr += isStr ? ((string)obj).Replace("\\", "\\\\").Replace("\"", "\\\"") : Convert.ToString(obj);

				if (isStr)
				{
					jsonStr += "\"";
				}
			}
			else if (obj is Array)
			{
				// Arrays are checked before ICollection, which they also implement, and each
				// element is written recursively, e.g. int[]{1,2} becomes [1,2].
				jsonStr += "[";
				var arr = obj as Array;
				for (int i = 0; i < arr.Length; i++)
				{
					if (i != 0)
					{
						jsonStr += ",";
					}

					jsonStr += InspectAsJson(arr.GetValue(i), includePrivate);
				}
				jsonStr += "]";
			}
			else if (obj is IDictionary)
			{
				// This test must come before the ICollection one, since dictionaries are
				// collections too and would otherwise fall into the plain list branch.
				var dict = obj as IDictionary;
				var keys = dict.Keys;

				jsonStr += "{";

				int index = 0;

				// Keys are written as their string text, e.g. a dictionary {1:"a"} comes out as
				// {"1":"a"}.
				foreach (var key in keys)
				{
					if (index != 0)
					{
						jsonStr += ",";
					}

					index += 1;

					jsonStr += InspectAsJson(Convert.ToString(key), includePrivate);
					jsonStr += ":";
					jsonStr += InspectAsJson(dict[key], includePrivate);
				}

				jsonStr += "}";
			}
			else if (obj is ICollection)
			{
				var collection = obj as ICollection;

				jsonStr += "[";

				int index = 0;

				foreach (var item in collection)
				{ 
					if (index != 0)
					{
						jsonStr += ",";
					}

					jsonStr += InspectAsJson(item, includePrivate);

					index += 1;
				}

				jsonStr += "]";
			}
			else
			{
				// Only instance members are read, so statics are left out; includePrivate adds the
				// non-public fields and properties.
				BindingFlags  fieldFlags = BindingFlags.Public | BindingFlags.Instance |
					BindingFlags.GetField;

				BindingFlags  propertyFlags = BindingFlags.Public | BindingFlags.GetProperty |
					BindingFlags.Instance;

				if (includePrivate)
				{
					fieldFlags |= BindingFlags.NonPublic;
					propertyFlags |= BindingFlags.NonPublic;
				}

				FieldInfo[] fields = type.GetFields(fieldFlags);

				jsonStr += "{";
				int index = 0;

				foreach (FieldInfo field in fields)
				{
					if (index != 0)
					{
						jsonStr += ",";
					}

					index += 1;

					jsonStr += InspectAsJson(Convert.ToString(field.Name), includePrivate);
					jsonStr += ":";
					jsonStr += InspectAsJson(field.GetValue(obj), includePrivate);
				}

				// The comma counter carries on from the fields, so a comma separates the last field
				// from the first property, e.g. {"a":1,"B":2}.

				foreach (PropertyInfo property in type.GetProperties(propertyFlags))
				{
					if (index != 0)
					{
						jsonStr += ",";
					}

					index += 1;

					jsonStr += InspectAsJson(Convert.ToString(property.Name), includePrivate);
					jsonStr += ":";
					jsonStr += InspectAsJson(property.GetValue(obj, null), includePrivate);
				}

				jsonStr += "}";
			}

			return jsonStr;
		}

		/// <summary>
		/// Each call writes one line with the given indent, an optional "#key: " label, the type
		/// name and, for leaves, the value; containers then add a newline and their children, each
		/// indented three more spaces and ending in its own newline. E.g. an object of type Foo
		/// with an int field n = 3 gives "Foo \n   #n: Int32 3\n".
		/// </summary>
		static string Inspect(object obj, string space, string objKey, bool includePrivate)
		{
			if (obj == null)
			{
				// Null values leave out the type name, e.g. "   #x: null".
				return (objKey != null ? space+"#"+objKey+": null" : space+"null");
			}

			string jsonStr = space;
			var type = (obj is Type ? (Type)obj : obj.GetType());

			if (objKey != null)
			{
				jsonStr += "#"+objKey+": ";
			}

			jsonStr += type.Name + " ";

			if (type.IsValueType || obj is string || obj is bool || obj is int)
			{
				jsonStr += Convert.ToString(obj);
			}
			else if (obj is Array)
			{
				jsonStr += "\n";
				var arr = obj as Array;
				for (int i = 0; i < arr.Length; i++)
				{
					// Array elements and other collection items are labelled with their position,
					// dictionary values with their key's text.
					jsonStr += Inspect(arr.GetValue(i), space+"   ", Convert.ToString(i), includePrivate);
					jsonStr += "\n";
				}
			}
			else if (obj is IDictionary)
			{
				var dict = obj as IDictionary;
				var keys = dict.Keys;

				jsonStr += "\n";

				foreach (var key in keys)
				{
					jsonStr += Inspect(dict[key], space+"   ", Convert.ToString(key), includePrivate);
					jsonStr += "\n";
				}
			}
			else if (obj is ICollection)
			{
				var collection = obj as ICollection;

				int index = 0;

				jsonStr += "\n";

				foreach (var item in collection)
				{
					jsonStr += Inspect(item, space+"   ", Convert.ToString(index), includePrivate);
					jsonStr += "\n";

					index += 1;
				}
			}
			else
			{
				BindingFlags  fieldFlags = BindingFlags.Public | BindingFlags.Instance |
					BindingFlags.GetField;

				BindingFlags  propertyFlags = BindingFlags.Public | BindingFlags.GetProperty |
					BindingFlags.Instance;

				if (includePrivate)
				{
					fieldFlags |= BindingFlags.NonPublic;
					propertyFlags |= BindingFlags.NonPublic;
				}

				FieldInfo[] fields = type.GetFields(fieldFlags);

				jsonStr += "\n";
				foreach (FieldInfo field in fields)
				{
					jsonStr += Inspect(field.GetValue(obj), space+"   ", Convert.ToString(field.Name), includePrivate);
					jsonStr += "\n";
				}

				foreach (PropertyInfo property in type.GetProperties(propertyFlags))
				{
					jsonStr += Inspect(property.GetValue(obj, null), space+"   ", Convert.ToString(property.Name), includePrivate);
					jsonStr += "\n";
				}
			}

			return jsonStr;
		}
	}
}
