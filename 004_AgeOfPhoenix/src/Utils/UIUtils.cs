using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Small helpers for components that look up their parts on their own GameObject.
	/// </summary>
	public static class UIUtils
	{
		/// <summary>
		/// Leaves a field that is already set (say, from the inspector) as it is; an empty one gets the component
		/// of that type on the GameObject.
		/// </summary>
		public static void FindAndSet<T>(ref T field, GameObject gameObject) where T : Component
		{
			if (field == null)
			{
				field = gameObject.GetComponent<T>();
			}
		}
	}
}
