/*
 * Presents one march as a list row: its state text, the source and destination names and icons, a
 * countdown, the troops it carries, and the recall, speed-up and detail actions. Init stores the
 * MarchInfo, starts two cell requests and an army request, and binds at once. Each response later
 * stores its result and then rebinds or raises its own change notifications. Properties derived
 * from cells stay empty or null until their responses arrive. Ownership of the march is checked
 * live against the player's march list instead of being stored.
 */
using System;
using Map.Utils;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class MarchItem : AnItemsPanel
	{
		public enum MarchItemMarchKind
		{
			Common,
			Player,
			AllianceHall
		}

		[SerializeField]
		private TimerWidget _timer;

		[SerializeField]
		private TroopItem _troopItemPrefab;

		private bool _isAllianceHallMarch;

		private UserInfoCropped _userInfo;

		private AllianceHallInfoCropped _hallInfo;

		private MarchInfo _march;

		private KingdomCellObjectRpc _sourceCell;

		private KingdomCellObjectRpc _destinationCell;

		private int _troopsAmount;

		[Bindable]
		public string InfoText
		{
			get
			{
				string key;
				// Only these five states have a localization key; any other state makes the getter
				// throw ArgumentOutOfRangeException.
				switch ((MarchState)_march.MarchState)
				{
				case MarchState.MovingForward:
					key = "MarchStateMovingForward";
					break;
				case MarchState.MovingBackward:
					key = "MarchStateMovingBackward";
					break;
				case MarchState.Gathering:
					key = "MarchStateGathering";
					break;
				case MarchState.Reinforcing:
					key = "MarchStateReinforcing";
					break;
				case MarchState.SiegingSatelliteCity:
					key = "Satellite_Capturing";
					break;
				default:
					throw new ArgumentOutOfRangeException();
				}
				return ScriptLocalization.Get(key);
			}
		}

		[Bindable]
		public string MarchDestination => (_destinationCell == null) ? string.Empty : _destinationCell.GetName();

		[Bindable]
		public string DestinationCellLocation => string.Format("X:{0}, Y:{1}", _march.DestinationLocation.X, _march.DestinationLocation.Y);

		[Bindable]
		public string DestinationLocation => _march.DestinationLocation.ToTagString();

		[Bindable]
		private AsyncSprite SourceLocationImage => (_sourceCell == null) ? null : _sourceCell.GetIcon();

		[Bindable]
		private AsyncSprite DestinationLocationImage
		{
			get
			{
				// A reinforcing march whose destination has a known user shows that user's avatar
				// instead of the cell icon.
				if (_march.MarchState == (int)MarchState.Reinforcing && _march.DestinationInfo != null && _march.DestinationInfo.UserInfo != null)
				{
					return IconPreloader.LoadAvatar(_march.DestinationInfo.UserInfo, false);
				}
				return (_destinationCell == null) ? null : _destinationCell.GetIcon();
			}
		}

		/// <summary>
		/// Recall is offered only for the player's own marches that are not already returning and
		/// are not join-attack marches.
		/// </summary>
		[Bindable]
		public bool ShowRecallButton => IsUserMarch && _march.MarchState != (int)MarchState.MovingBackward && _march.MarchKind != (int)MarchKind.JoinAttackMarch;

		/// <summary>
		/// In effect, this is true for the player's own marches except while they are gathering or
		/// sieging a satellite city.
		/// </summary>
		[Bindable]
		public bool ShowSpeedUpButton => IsUserMarch && (_march.MarchKind != (int)MarchKind.JoinAttackMarch || IsUserMarch) && _march.MarchState != (int)MarchState.Gathering && _march.MarchState != (int)MarchState.SiegingSatelliteCity;

		/// <summary>
		/// The hero counts as part of this march only if the hero is marching and the hero's march
		/// id equals this march's id.
		/// </summary>
		[Bindable]
		private bool IsHeroInMarch => Game.State.Hero.InMarch && Game.State.Hero.HeroInfo.InMarch.Id.Equals(_march.MarchId.Id);

		[Bindable]
		private string HeroLevel => Game.State.Hero.HeroInfo.Level.ToString();

		[Bindable]
		private AsyncSprite HeroIcon => IconPreloader.LoadHeroAvatar(Game.State.Hero.HeroInfo);

		[Bindable]
		private bool NoTroopsOnMarch => _troopsAmount <= 0;

		[Bindable]
		private string TroopsAmount => _troopsAmount.ToCommaString();

		[Bindable]
		public string LocationCoordinates => _march.DestinationLocation.ToTagString();

		[Bindable]
		public string PlayerName => (_userInfo == null) ? string.Empty : _userInfo.UserName;

		[Bindable]
		public string PlayerInfluence => (_userInfo == null) ? string.Empty : _userInfo.Influence.ToCommaString();

		[Bindable]
		public string AllianceHallName => _destinationCell.GetName();

		[Bindable]
		public string DestinationName => _destinationCell.GetName();

		[Bindable]
		public bool HasInfluence => _userInfo != null;

		/// <summary>
		/// This looks the march up in the player's march list on every read, so the buttons follow
		/// the march list's current contents.
		/// </summary>
		private bool IsUserMarch => Game.State.MapManager.Context.UserMarches.GetMarchInfo(_march.MarchId) != null;

		[Bindable]
		public bool IsAllianceHallMarch => _isAllianceHallMarch;

		[Bindable(ReturnType = typeof(MarchItemMarchKind))]
		private Enum Kind
		{
			get
			{
				// An alliance-hall destination takes precedence over a known destination user, and
				// Common is the fallback when neither applies.
				if (_isAllianceHallMarch)
				{
					return MarchItemMarchKind.AllianceHall;
				}
				if (_userInfo != null)
				{
					return MarchItemMarchKind.Player;
				}
				return MarchItemMarchKind.Common;
			}
		}

		[Bindable(ReturnType = typeof(MarchState))]
		private Enum MarchItemState => (MarchState)_march.MarchState;

		public void Init(MarchInfo item)
		{
			_march = item;
			// With no DestinationInfo, both the user and the hall info stay null, so Kind stays
			// Common unless the destination cell is an alliance hall.
			_userInfo = ((_march.DestinationInfo == null) ? null : _march.DestinationInfo.UserInfo);
			_hallInfo = ((_march.DestinationInfo == null) ? null : _march.DestinationInfo.AllianceHallInfo);
			Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(_march.SourceLocation).Then(OnCellObjectSourceLocationRefreshed);
			Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(_march.DestinationLocation).Then(OnCellObjectDestinationLocationRefreshed);
			// Only these four states start the timer; a reinforcing march leaves it untouched.
			// When the march is moving backward, Inverse is set.
			if (_march.MarchState == (int)MarchState.MovingForward || _march.MarchState == (int)MarchState.MovingBackward || _march.MarchState == (int)MarchState.Gathering || _march.MarchState == (int)MarchState.SiegingSatelliteCity)
			{
				_timer.Initialize(_march.TimerInfo.Id);
				_timer.Inverse = (_march.MarchState == (int)MarchState.MovingBackward);
			}
			// Rows without a troop prefab or container skip the army request, so their troop list
			// and count are never filled.
			if (_troopItemPrefab != null && _itemsContainer != null)
			{
				Rpc.GetArmyStateInMarch(_march.MarchId).Then(FillArmyInfo);
			}
			// This binds immediately with the data Init already has; each cell response triggers
			// another full rebind when it arrives.
			MakeBindReadyAndRebindAll();
		}

		private void FillArmyInfo(MarchArmyResponse army)
		{
			// The troop list is rebuilt only on success and when the count changes. For example, a
			// stored 0 and a reply of 12 cause a refill, while a second reply of 12 is ignored.
			if (army.Result.Result && (int)army.ArmyState.Count != _troopsAmount)
			{
				_troopsAmount = (int)army.ArmyState.Count;
				RefillItems(_itemsContainer, _troopItemPrefab, army.ArmyState.Troops, delegate(TroopItem troopItem, Troop troop)
				{
					troopItem.Initialize(troop, true);
				});
				RaisePropertyChanged("TroopsAmount");
				RaisePropertyChanged("NoTroopsOnMarch");
			}
		}

		private void OnCellObjectSourceLocationRefreshed(KingdomCellObjectRpc obj)
		{
			_sourceCell = obj;
			RebindAll();
		}

		private void OnCellObjectDestinationLocationRefreshed(KingdomCellObjectRpc obj)
		{
			_destinationCell = obj;
			// The hall flag comes from the destination cell, not from DestinationInfo, so it stays
			// false until that cell response arrives.
			_isAllianceHallMarch = (obj.AllianceHallId != null);
			RebindAll();
		}

		public void BoostMarch()
		{
			Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems, 0).Open(_march.MarchId);
		}

		public void DismissMarch()
		{
			// Gathering, reinforcing and sieging marches go through a confirmation popup and a
			// direct server recall. All other states open RecallMarchPopup with the march id.
			if (_march.MarchState == (int)MarchState.Gathering || _march.MarchState == (int)MarchState.Reinforcing || _march.MarchState == (int)MarchState.SiegingSatelliteCity)
			{
				RecallMarch();
				return;
			}
			Game.UI.OpenPopup(PopupId.RecallMarchPopup, _march.MarchId);
		}

		private void RecallMarch()
		{
			Game.UI.Popups.PopupsTemplate.ShowRecallArmyPopup(delegate
			{
				Game.State.MapManager.Context.UserMarches.RecallMarch(_march.MarchId).Then(delegate(BoolAck serverAnswer)
				{
					// The analytics event is logged even when the server rejects the recall; it
					// reads _destinationCell, which is only set once the destination request
					// completes, and is skipped until then.
					if (!serverAnswer.Result)
					{
						Game.UI.Manager.ShowError(serverAnswer.ErrorMessageId);
					}
					if (_destinationCell != null)
						AnalyticsContext.LogMarchCancelledEvent((MarchKind)_march.MarchKind, (KingdomCellObjectType)_destinationCell.ObjectType, _march.DestinationLocation.ToShortString(), Game.State.Hero.InMarch);
				});
			});
		}

		public void OpenDetailInfo()
		{
			Game.UI.GetTab<MarchInfoTab>(WindowId.MarchInfo, 0).Open(_march);
		}

		public void MoveToCellLocation()
		{
			// A null destination location makes this a no-op.
			if (_march.DestinationLocation != null)
			{
				_march.DestinationLocation.Open();
			}
		}

		public void ClearTroopsContainer()
		{
			ClearContainer(_itemsContainer);
			// Resetting the count to 0 makes the next FillArmyInfo with a non-zero count refill
			// the container.
			_troopsAmount = 0;
		}
	}
}
