/*
 * Shows one march as a list row, filled from a MarchInfo and from the map cell at the march's
 * destination. Init stores the march and starts an asynchronous request for that cell. It starts
 * the timer only for marches that are moving, then binds right away. When the cell arrives,
 * OnCellObjectRefreshed stores it and rebinds. Until then, the cell-based properties return empty
 * strings, null or the enum's zero value. The two public actions open the march info tab or jump
 * to the destination on the map.
 */
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;
using MelteLio.StrategyX.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using DG.Tweening;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class StaffGarrisonItem : APropertyBindableBehaviour
	{
		[SerializeField] TimerWidget _timer;
		public MarchInfo March { get; private set; }

		private KingdomCellObjectRpc _cell;
		private ulong _troopsQuantity;
		/// <summary>
		/// The setter notifies TroopsQuantity, the formatted text that is bound, rather than its
		/// own name, so the label updates when this value changes.
		/// </summary>
		public ulong UnitsQuantity
		{
			get => _troopsQuantity;
			set
			{
				_troopsQuantity = value;
				RaisePropertyChanged(nameof(TroopsQuantity));
			}
		}

		[Bindable] public string LocationType => _cell == null ? string.Empty : _cell.GetName();

		[Bindable] public string InfoText => ScriptLocalization.ResourceLocationYielding;

		[Bindable] public string LocationCoordinates => March.DestinationLocation.ToTagString();

		[Bindable] public string TroopsQuantity => string.Format(ScriptLocalization.TroopsQuantity, _troopsQuantity.ToCommaString());

		[Bindable] private AsyncSprite LocationImage
		{
			get
			{
				// A reinforcing march with a known destination user shows that user's avatar.
				// Every other case falls back to the cell icon, which is null until the cell
				// request completes.
				if (March != null && March.MarchState == (int)MarchState.Reinforcing)
					if (March.DestinationInfo != null && March.DestinationInfo.UserInfo != null)
						return IconPreloader.LoadAvatar(March.DestinationInfo.UserInfo, false);
				return _cell == null ? null : _cell.GetIcon();
			}
		}

		[Bindable] public string MapObjectLevel => _cell == null ? string.Empty : _cell.ObjectLevel.ToString();
		[Bindable(ReturnType = typeof(KingdomCellObjectType))]
		public Enum CellObjectType => (KingdomCellObjectType)(_cell != null ? _cell.ObjectType : 0);

		public void Init(MarchInfo item)
		{
			March = item;

			// The reply comes back later through OnCellObjectRefreshed, so the first bind below
			// runs with _cell still unset.
			Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(March.DestinationLocation).Then(OnCellObjectRefreshed);

			// Only marches moving forward or backward start the timer; any other march state
			// leaves it untouched.
			if (March.MarchState == (int)MarchState.MovingForward ||
				March.MarchState == (int)MarchState.MovingBackward)
			{
				_timer.Initialize(March.TimerInfo.Id);
			}

			// Binding now lets the coordinates and troop count show without waiting for the cell.
			MakeBindReadyAndRebindAll();
		}

		private void OnCellObjectRefreshed(KingdomCellObjectRpc obj)
		{
			_cell = obj;
			// Update UI binds.
			RebindAll();
		}

		public void OpenDetailInfo()
		{
			Game.UI.GetTab(WindowId.MarchInfo, 0).Open(March);
		}

		public void GoToLocation()
		{
			if (March.DestinationLocation != null)
				March.DestinationLocation.Open();
		}
	}
}
