using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Puts an object under a parent, keeping the child's local position, rotation and scale.
	/// </summary>
	public static class HierarchyEx
	{
		public static void AddChild(this Transform parent, Transform child)
		{
			child.SetParent(parent, false);
		}

		public static void AddChild(this GameObject parent, Transform child)
		{
			child.SetParent(parent.transform, false);
		}

		public static void AddChild(this GameObject parent, GameObject child)
		{
			child.transform.SetParent(parent.transform, false);
		}
	}
}
