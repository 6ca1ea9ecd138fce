/*
 * Holds the player's VIP status and derives from it whether VIP is active, the remaining timer
 * text, and which daily quest kinds may be finished automatically. On a status change it opens the
 * level-up window, notifies listeners and logs an analytics event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
	public class ClientVipStatusManager
	{
		private Lifetime _lifetime;
		private VipStatus _vipStatus;
		private readonly List<Action<VipStatus>> _listeners = new List<Action<VipStatus>>();
		public bool VipStatusIsActive
		{
			// VIP counts as active exactly when the status carries a timer; CanAutoFinishQuest
			// uses the same test.
			get { return _vipStatus.VipTimer != null; }
		}
		public string VipTimer
		{
			get
			{
				if (_vipStatus.VipTimer == null)
				{
					return string.Empty;
				}

				return _vipStatus.VipTimer.ToTimerStr();
			}
		}

		public ulong VipPoints
		{
			// Read from the inventory state, not from the stored VipStatus.
			get { return Game.State.Inventory.VipPoints.Count; }
		}

		public ClientVipStatusManager(Lifetime lifetime)
		{
			this._lifetime = lifetime;
		}

		public VipStatus GetState()
		{
			return this._vipStatus;
		}

		public void SetState(VipStatus vipStatus)
		{
			// Replaces the status silently, with no window, listeners or analytics, unlike
			// VipStatusChanged.
			this._vipStatus = vipStatus;
		}

		public void ListenVipStatusChange(Lifetime lifetime, Action<VipStatus> action)
		{
			var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
			_listeners.Add(intersection, action);
		}
		
		public bool CanAutoFinishQuest(DailyQuestKind questKind)
		{
			if (_vipStatus.VipTimer == null) return false;
			var vipDescriptor = Game.Data.GetVipDescriptorByLevel(_vipStatus.VipLevel);
			// Each quest kind maps to one boost of the current level's descriptor and qualifies
			// only when that boost exists with Value 1. For example, Fight with
			// NurseryCanBeDisabled at 1 gives true, at 0 or absent gives false, and any other
			// quest kind gives false.
			switch (questKind)
			{
				case DailyQuestKind.Build:
					var nodeWorkersForBuilds = vipDescriptor.Boosts.Find(value => value.Kind == BoostKind.NodeWorkersForBuilds);
					if (nodeWorkersForBuilds != null && nodeWorkersForBuilds.Value == 1) return true;
					break;
				case DailyQuestKind.Fight:
					var nurseryCanBeDisabled = vipDescriptor.Boosts.Find(value => value.Kind == BoostKind.NurseryCanBeDisabled);
					if (nurseryCanBeDisabled != null && nurseryCanBeDisabled.Value == 1) return true;
					break;
				case DailyQuestKind.FightHunting:
					var huntingWithoutWarningWindow= vipDescriptor.Boosts.Find(value => value.Kind == BoostKind.HuntingWithoutWarningWindow);
					if (huntingWithoutWarningWindow != null && huntingWithoutWarningWindow.Value == 1) return true;
					break;
			}
			return false;
		}

		public void VipStatusChanged(VipStatus vipStatus)
		{
			// Compared before the field is overwritten; only a level change opens the window, not
			// a timer change.
			if (_vipStatus.VipLevel != vipStatus.VipLevel)
			{
				Game.UI.GetTopWindow<VipLevelUpWindow>(WindowId.VipLevelUp).Open(vipStatus);
			}
			_vipStatus = vipStatus;

			// The listeners are called from a copy of the list, so one removed during the callback
			// does not break the loop; an exception in one handler stops the rest and the analytics
			// event.
			foreach (var listener in _listeners.ToArray())
			{
				listener.Invoke(_vipStatus);
			}
			AnalyticsContext.LogVipStatusChangedEvent(_vipStatus.VipLevel, VipStatusIsActive);
		}
	}
}
