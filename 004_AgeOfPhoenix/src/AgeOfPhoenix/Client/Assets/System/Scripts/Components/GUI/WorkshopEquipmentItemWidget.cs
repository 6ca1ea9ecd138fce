/*
 * Shows an equipment item in the workshop with the boosts it gives at its level and, for set
 * items, the boosts of its set at the same level. Init runs the base setup and then FillBoosts,
 * which refills both lists from game data and rebinds. The bindable collections expose those
 * lists, and SetupBoost formats each row.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Binding;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class WorkshopEquipmentItemWidget : Equipment_ItemWidget
	{
		[Bindable]
		private Binding.Collection BoostsCollection
		{
			// An empty list yields Collection.Default instead of a new empty collection;
			// SetBoostsCollection does the same.
			get { return _bonuses.Count == 0 ? Binding.Collection.Default : new Binding.Collection(_bonuses); }
		}

		[Bindable]
		private Binding.Collection SetBoostsCollection
		{
			get { return _setBonuses.Count == 0 ? Binding.Collection.Default : new Binding.Collection(_setBonuses); }
		}

		[Bindable]
		private bool IsSetItem
		{
			get { return Set != null; }
		}

		private List<SimpleBoostValue> _bonuses = new List<SimpleBoostValue>(); 
		private List<SimpleBoostValue> _setBonuses = new List<SimpleBoostValue>(); 

		public override void Init(EquipmentItem item)
		{
			base.Init(item);
			FillBoosts();
		}

		private void FillBoosts()
		{
			// Both lists are cleared first so that repeated Init calls do not pile up boosts.
			_bonuses.Clear();
			_setBonuses.Clear();
			var equipemntData = Game.Data.GetEquipmentItemDescriptor(_itemId.CroppedId);
			// Number is one-based while Levels is zero-based, so Number 3 reads Levels[2]; the
			// same index also selects the set level below.
			var levelIndex = Convert.ToInt16(_itemId.Number) - 1;
			foreach (var valueBoost in equipemntData.Levels[levelIndex].ProvidedBoosts)
			{
				_bonuses.Add(valueBoost);
			}
			// Items without a set rebind and return here.
			if (Set == null)
			{
				RebindAll();
				return;
			}
			foreach (var setBoost in Set.Levels[levelIndex].ProvidedBoosts)
			{
				_setBonuses.Add(setBoost);
			}
			RebindAll();
		}

		public virtual void SetupBoost(GameObject obj, object data, bool isNew)
		{
			var boostItem = obj.GetComponent<GenericBindableWidget>();
			var boost = data as SimpleBoostValue;
			if (boost == null)
			{
				return;
			}
			boostItem.SetValue("Name", boost.GetLocalizedName());
			// Kinds whose name ends in "Percent" hold tenths of a percent, so a value of 125 shows
			// as "12.5%"; other kinds print the raw value.
			var isPercentValue = boost.Kind.ToString().EndsWith("Percent");
			var val = (float)boost.Value;
			boostItem.SetValue("Value", isPercentValue ? string.Format("{0}%", val / 10.0f) : string.Format("{0}", val));
		}

		public override void OpenEquipmentInfo()
		{
			(Game.UI.GetTab(WindowId.EquipmentItemInfoWide) as Equipment_ItemInfoTab).Open(_item.UID);
		}
	}
}
