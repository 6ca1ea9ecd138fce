/*
 * Slider row for choosing an amount of one troop type. It exposes the type's localized name and
 * icon for binding. Init starts the slider from the troop's amount with a value of 0, while Setup
 * swaps in a new troop and passes the slider's current Value instead.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class TroopSelectItem : SmartSlider
	{	
		private Troop _troop;

		private bool isSliderEnabled = true;

		[Bindable]
		public string Name
		{
			// Returns an empty name when no troop has been set.
			get { return _troop == null ? string.Empty : _troop.CombatUnitType.GetLocalizedName(); }
		}
		
		[Bindable]
		public AsyncSprite Icon
		{
			get { return IconPreloader.LoadIcon(this.UnitType);  }
		}

		[Bindable]
		public bool EnableSlider
		{
			get { return isSliderEnabled;  }
			set { isSliderEnabled = value; }
		}

		public CombatUnitType UnitType {
			get { return _troop.CombatUnitType; }
		}

		public void Init(Troop troop)
		{
			_troop = troop;
			Init(_troop.Amount, 0, 0, 0);
		}

		public void Setup(Troop troop)
		{
			_troop = troop;
			Init(_troop.Amount, 0, 0, Value);
		}
	}
}
