/*
 * Category header widget for QuestsTab with a bindable title and icon, and a transform that holds
 * its quest items.
 */
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
	class QuestsTab_Category : Binding.APropertyBindableBehaviour
	{
		[SerializeField]	private Transform _items;

		private string _title;

		[Binding.Bindable]	public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		[Binding.Bindable]	public AsyncSprite Icon { get; set; }

		public Transform ItemsContainer { get { return _items; } }
	}
}
