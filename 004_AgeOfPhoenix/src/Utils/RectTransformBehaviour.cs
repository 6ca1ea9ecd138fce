using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Base of the map's canvas widgets that are placed through their rect transforms.
	/// </summary>
	public class RectTransformBehaviour : MonoBehaviour
	{
	}
}
