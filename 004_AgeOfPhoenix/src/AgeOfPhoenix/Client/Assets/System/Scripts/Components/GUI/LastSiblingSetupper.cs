/*
 * Each time the object is enabled, moves its RectTransform to the last sibling position, so it
 * draws above its siblings.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	[RequireComponent(typeof(RectTransform))]
	public class LastSiblingSetupper : MonoBehaviour
	{
		private void OnEnable()
		{
			this.GetComponent<RectTransform>().SetAsLastSibling();
		}
	}
}
