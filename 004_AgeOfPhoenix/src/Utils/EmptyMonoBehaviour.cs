using UnityEngine;

namespace Utils
{
	/// <summary>
	/// A behaviour with no logic of its own, added to a bare object so that something can run
	/// coroutines on it.
	/// </summary>
	public class EmptyMonoBehaviour : MonoBehaviour
	{
	}
}
