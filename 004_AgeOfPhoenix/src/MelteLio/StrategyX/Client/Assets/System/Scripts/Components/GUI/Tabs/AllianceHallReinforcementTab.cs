/*
 * Shows the reinforcements stationed in an alliance hall held by the user's alliance. Activation
 * casts the data to the hall info and looks up the full hall record. For the tab's lifetime it
 * then subscribes to hall-captured and reinforcement-changed events. If reinforcements are already
 * cached it draws them; if not, it asks the manager to update them, and the rows appear only when
 * the change event fires for this hall. UpdateReinforcements rebuilds the rows and the total army
 * count that the bindable header properties read.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class AllianceHallReinforcementTab : AnItemsTab
	{
		[SerializeField]
		private AllianceHallReinforcementTabItem _itemPrefab;

		private AllianceHallEssentialInfo _info;
		private List<AHReinforcementEntry> _items;

		/// <summary>
		/// Sum of ReinforcementArmy.Count over all entries; HasArmy is false while it is zero.
		/// </summary>
		private ulong _armyCount;

		#region Bindable

		[Bindable]
		private AllianceBanner AllianceBanner
		{
			get { return _info.Info.AllianceInfoCropped.AllianceBanner; }
		}

		[Bindable]
		private string AllianceName
		{
			get { return _info.Info.AllianceInfoCropped.GetNameWithTag(); }
		}

		[Bindable]
		private string ArmyCount
		{
			get { return _armyCount.ToCommaString(); }
		}

		[Bindable]
		private bool HasArmy
		{
			get { return _armyCount != 0; }
		}

		[Bindable]
		private bool ShowSendReinforcement
		{
			// Sending reinforcements is offered only while the hall's shield is down.
			get { return !Game.State.AllianceHallManager.ShieldIsUp(_info.HallId); }
		}

		#endregion

		protected override void ActivateCore(object data)
		{
			var info = (AllianceHallInfoCropped)data;
			_info = Game.State.AllianceHallManager.GetAllianceHallInfo(info.HallId);
			ParentWindow.SetLocalizedTitle(info.GetLocalizedName());

			Game.State.AllianceHallManager.SubscribeOnAHCaptured(Lifetime, OnAhCaptured);
			Game.State.AllianceHallManager.SubscribeOnAHReinforcementsChanged(Lifetime,
				(id, list) =>
				{
					// The event fires for every hall, so changes to other halls are ignored.
					if (object.Equals(_info.Info.HallId, id))
					{
						UpdateReinforcements();
					}
				});

			// Null means nothing is cached yet. An empty list is still drawn, giving no rows and
			// an army count of 0.
			if (Game.State.AllianceHallManager.GetAllianceHallReinforcements(_info.Info.HallId) == null)
			{
				Game.State.AllianceHallManager.UpdateAHReinforcement(_info.Info.HallId);
			}
			else
			{
				UpdateReinforcements();
			}

			ResetScrollPosition(true);
			MakeBindReadyAndRebindAll();
		}

		private void FillInfo()
		{
			ClearContainer(_itemsContainer);

			for (int i = 0; i < _items.Count; i++)
			{
				var newEntry =
					Instantiate(_itemPrefab, _itemsContainer);
				// Rows are numbered from 1 in list order, so the third entry shows 3.
				newEntry.Init(_items[i], i + 1);
				newEntry.gameObject.SetActive(true);
			}
		}

		private void UpdateReinforcements()
		{
			_items = Game.State.AllianceHallManager.GetAllianceHallReinforcements(_info.Info.HallId);
			FillInfo();

			// Reset before summing, or repeated change events would keep adding to the total. For
			// example, entries with counts 100 and 250 give 350, which ArmyCount formats through
			// ToCommaString.
			_armyCount = 0;
			foreach (AHReinforcementEntry a in _items)
			{
				_armyCount += a.ReinforcementArmy.Count;
			}

			RebindAll();
		}

		public override bool AvailableToShow(object data)
		{
			var info = (AllianceHallInfoCropped)data;
			return Game.State.AlliancesManager.IsMyAlliance(info.CapturedBy);
		}

		private void OnAhCaptured(AllianceHallId hallId)
		{
			// If this hall now belongs to another alliance, AvailableToShow would fail, so
			// ShowInfo is called on the hall info instead.
			if (object.Equals(_info.Info.HallId, hallId)
				&& !Game.State.AlliancesManager.IsMyAlliance(_info.Info.CapturedBy))
			{
				_info.Info.ShowInfo();
			}
		}

		public void SendReinforcement()
		{
			Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0)
				.OpenReinforcementAllianceHall(_info.Info.Location, _info.HallId, false);
		}
	}
}
