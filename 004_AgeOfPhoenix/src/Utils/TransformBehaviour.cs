using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Base of the map's behaviours that are placed in the world through their own transform.
	/// </summary>
	public class TransformBehaviour : MonoBehaviour
	{
	}
}
