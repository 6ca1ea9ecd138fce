/*
 * Every frame, including in the editor, sets this object's world rotation to the Euler angles in
 * Rotation.
 */
using UnityEngine;

namespace TechnicalArt
{
	[ExecuteInEditMode]
	public class FlagAutoOrient : MonoBehaviour
	{
		public Vector3 Rotation = new Vector3(0.0f, 0.0f, 0.0f);

		void Update()
		{
			transform.rotation = Quaternion.Euler(Rotation);
		}
	}
}
