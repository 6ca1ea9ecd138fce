/*
 * Details tab for one alliance hall. Open passes the hall info to the window and sets the tab
 * icon. ActivateCore casts the activation data back to AllianceHallInfoCropped, sets the window
 * title, fills the boost panel with the hall's boost, makes the owner's banner clickable when an
 * owner exists, and binds. If this hall is captured by an alliance other than the player's,
 * ShowInfo is called on the stored info.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
	using UnityEngine;

	public class AllianceHallInfoTab : ATab
	{
		[SerializeField]
		private UpgradeBoostsPanel _boostPanel;
		[SerializeField]
		private GenericAllianceBannerWidget _allianceBannerWidget;

		private AllianceHallInfoCropped _ahInfoCropped;

		[Binding.Bindable]
		private AsyncSprite HallBackgroundImage => IconPreloader.LoadBackground(_ahInfoCropped);

		[Binding.Bindable]
		private bool IsCaptured => _ahInfoCropped.AllianceInfoCropped != null;

		[Binding.Bindable]
		private string HallName => _ahInfoCropped.GetLocalizedName();

		[Binding.Bindable]
		private string Location => _ahInfoCropped.Location.ToTagString();

		[Binding.Bindable]
		private string HallDescription => _ahInfoCropped.GetLocalizedDescription();

		[Binding.Bindable]
		private string HallCommonDescription => _ahInfoCropped.GetLocalizedCommonDescription();

		[Binding.Bindable]
		private string AllianceName => _ahInfoCropped.AllianceInfoCropped.GetNameWithTag();

		[Binding.Bindable]
		private AllianceBanner AllianceBanner => _ahInfoCropped.AllianceInfoCropped.AllianceBanner;

		public void Open(AllianceHallInfoCropped info)
		{
			OpenWindow(info);

			SetIconKey(IconPreloader.GetTabIconName(info));
		}

		protected override void ActivateCore(object data)
		{
			// data must be an AllianceHallInfoCropped, as Open passes it. Any other type throws on
			// the cast.
			_ahInfoCropped = (AllianceHallInfoCropped)data;
			ParentWindow.SetLocalizedTitle(_ahInfoCropped.GetLocalizedName());

			var boost = _ahInfoCropped.GetAllianceHallBoost();
			// The panel takes a list, so the hall's single boost is wrapped in a one-item list.
			var list = new List<SimpleBoostValue> {boost};
			_boostPanel.Initialize(list);

			// With no owner, the banner widget is left unconfigured.
			if (_ahInfoCropped.AllianceInfoCropped != null)
				_allianceBannerWidget.SetBannerClickable(_ahInfoCropped.AllianceInfoCropped.AllianceId);

			Game.State.AllianceHallManager.SubscribeOnAHCaptured(Lifetime, OnAhCaptured);
			
			MakeBindReadyAndRebindAll();
		}

		private void OnAhCaptured(AllianceHallId hallId)
		{
			// Ignores captures of other halls and captures by the player's own alliance, judged by
			// the stored info's CapturedBy.
			if (!Equals(_ahInfoCropped.HallId, hallId) || Game.State.AlliancesManager.IsMyAlliance(_ahInfoCropped.CapturedBy))
				return;

			_ahInfoCropped.ShowInfo();
		}

		public void GotoCoordinate()
		{
			// Opens the hall's location on the map.
			_ahInfoCropped.Location.Open();
		}
	}
}
