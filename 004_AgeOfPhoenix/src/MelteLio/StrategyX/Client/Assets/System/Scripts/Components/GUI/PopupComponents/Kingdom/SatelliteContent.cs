/*
 * Drives the popup for a satellite cell on the kingdom map. UpdateState reads the cell at the
 * stored location and classifies the satellite as free, mine, friendly or captured by someone
 * else. It also builds a countdown timer, either for a running siege or for the owner's event
 * cycle. Every bindable flag and text comes from the satellite data, that state and the timer, so
 * Show and cell changes run UpdateState first and rebind afterwards. The buttons open the attack
 * tab, recall the player's march after a confirmation, or open the satellites tab.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI;
using Map.Objects;
using Map.Utils;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
	public class SatelliteContent : MapObjectPopupContent
	{
		private CompressedSatelliteData _satelliteData;
		private PeriodicTimer _timerInfo;
		private RpcSatelliteData _rpcSatelliteData;
		private SatelliteState _currentState;

		[Bindable]
		private string DeteiledInfoText
		{
			get { return ScriptLocalization.Satellite_Instruction; }
		}

		[Bindable(ReturnType = typeof (SatelliteState))]
		private Enum SatelliteStateType
		{
			get { return _currentState; }
		}

		[Bindable]
		private bool InSiege
		{
			get { return _satelliteData != null && _satelliteData.SiegeData != null; }
		}

		[Bindable]
		private bool InBattle
		{
			// A siege counts as a battle when the satellite has no owner or the siege was started
			// by someone other than the owner.
			get { return InSiege && (_satelliteData.Owner == null || (_satelliteData.Owner != null && _satelliteData.Owner.Id != _satelliteData.SiegeData.StartedBy.UserId.Id)); }
		}

		[Bindable]
		private bool ShowAttackTimer
		{
			// The attack countdown shows while the player's own march is sieging, or on a friendly
			// satellite that is under siege.
			get { return IsUserMarchIn || (_currentState == SatelliteState.IsFriendly && (InBattle || InSiege)); }
		}

		[Bindable]
		private bool ShowEventTimer
		{
			get { return _currentState == SatelliteState.IsMy && !InBattle; }
		}

		[Bindable]
		private bool ShowCaptureButton
		{
			// Capture is offered for a free or foreign-owned satellite, but not while the player's
			// own march is already in the siege.
			get { return CanCapture && !IsUserMarchIn; }
		}

		[Bindable]
		private bool ShowReinforcmentButton
		{
			get { return _currentState == SatelliteState.IsMy && InSiege && !IsUserMarchIn; }
		}

		[Bindable]
		private bool IsUserMarchIn
		{
			get { return InSiege && MapUtility.IsPlayer(_satelliteData.SiegeData.StartedBy.UserId); }
		}

		[Bindable]
		private long CurrentTime
		{
			get { return _timerInfo == null ? 0 : _timerInfo.TimeLeft; }
		}

		[Bindable]
		private string TimeText
		{
			get { return CurrentTime.ToTimeString(); }
		}

		[Bindable]
		private string TimerTitle { get; set; }

		[Bindable]
		public float ProgressValue
		{
			get { return _timerInfo == null ? 0 : _timerInfo.Progress; }
		}

		private bool CanCapture
		{
			get { return _currentState == SatelliteState.IsFree || _currentState == SatelliteState.IsCaptured; }
		}

		protected override void Show(object data)
		{
			if (!(data is KingdomLocation)) return;

			_location = (KingdomLocation) data;
			UpdateState();
			MakeBindReadyAndRebindAll();
			base.Show(data);
		}

		private void OnCellObjChanged(MapPoint cell)
		{
			if (cell == _location)
			{
				UpdateState();
				RebindAll();
			}
		}

		protected override void UpdateState()
		{
			_cellObj = null;
			MapCell cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
			if (cell != null)
				_cellObj = cell.Data;
			_satelliteData = _cellObj == null ? null : _cellObj.SatelliteData;
			// Without satellite data the method returns before base.UpdateState, and the previous
			// state and timer are kept.
			if (_satelliteData == null) return;
			_rpcSatelliteData = Game.State.SatelliteManager.GetRpcSatelliteDataById(_satelliteData.SatelliteId);
			_currentState = SatelliteState.IsFree;
			if (_satelliteData.Owner != null)
			{
				_currentState = SatelliteState.IsCaptured;
				if (MapUtility.IsPlayer(_satelliteData.Owner))
					_currentState = SatelliteState.IsMy;
			}
			// A friendly satellite overrides free or captured, but never the player's own.
			if (Game.State.SatelliteManager.IsFrendlySatellite(_cellObj.SatelliteData) && _currentState != SatelliteState.IsMy)
				_currentState = SatelliteState.IsFriendly;
			if (InBattle || (InSiege && _satelliteData.Owner == null))
			{
				_timerInfo = new PeriodicTimer
				{
					StartTime = _satelliteData.SiegeData.StartedAt,
					Duration = Convert.ToUInt32(Game.Data.GetGameConsts().SatelliteSiegeTimeSpan.TotalSeconds)
				};
			}
			else if (_currentState == SatelliteState.IsMy)
			{
				TimeSpan satelliteEventCooldown = Game.Data.GetGameConsts().SatelliteEventCooldown;
				_timerInfo = new PeriodicTimer
				{
					StartTime = _rpcSatelliteData.CurrentEvent == null ? (_rpcSatelliteData.NextSatelliteEvent - satelliteEventCooldown.Ticks) : _rpcSatelliteData.CurrentEvent.ActionStartedAt,
					Duration = Convert.ToUInt32(satelliteEventCooldown.TotalSeconds)
				};
				TimerTitle = _rpcSatelliteData.CurrentEvent == null ? ScriptLocalization.Get("SatelliteNextEvent_Text") : ScriptLocalization.Get("SatelliteDeadline_Text");
			}
			base.UpdateState();
		}

		[UsedImplicitly]
		public void Capture()
		{
			Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_location);
		}

		[UsedImplicitly]
		public void Recall()
		{
			MarchInfo march = Game.State.MapManager.Context.UserMarches.GetMarchInfoAt(_location);
			Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
			{
				Content = ScriptLocalization.SatelliteTroopsRecall_Notification,
				Title = ScriptLocalization.warning,
				AcceptEvent = () => Game.State.MapManager.Context.UserMarches.RecallMarch(march.MarchId).Then(serverAnswer =>
				{
					if (serverAnswer.Result)
					{
						// Unity's overloaded null check is false once this component has been
						// destroyed, so windows are only closed if the popup still exists when the
						// answer arrives.
						if (this != null)
							Game.UI.Manager.CloseAll();
					}
					else
					{
						Game.UI.Manager.ShowError(serverAnswer.ErrorMessageId);
					}
				})
			});
		}

		[UsedImplicitly]
		public void OpenManagementTab()
		{
			Game.UI.Manager.GetTab(WindowId.Satellites).Open();
		}

		private enum SatelliteState
		{
			IsFree,
			IsMy,
			IsFriendly,
			IsCaptured
		}
	}
}
