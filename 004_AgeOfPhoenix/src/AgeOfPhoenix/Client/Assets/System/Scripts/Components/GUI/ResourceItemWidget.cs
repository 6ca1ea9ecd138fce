/*
 * Shows one resource type's stock in a widget and opens a buy screen for it. Init reads the
 * inventory item, calls the base setup, stores the type, formats the amount and then rebinds.
 * SetupAmount refreshes only the count text and the delta sign, so a caller can update a widget
 * that is already set up.
 */
using System;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api;
using AgeOfPhoenix.Client.System.Core.Extensions;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ResourceItemWidget : GenericItemWidget
	{
		[UnityEngine.SerializeField]
		LayoutElement _layoutElement;

		ResourceType _resourceType;

		#region Bindable overrides

		[Binding.Bindable(ReturnType = typeof(ResourceType))]
		public new Enum ResType
		{
			get { return _resourceType; }
		}

		[Binding.Bindable]
		public bool PositiveDelta
		{
			// Non-negative deltas, including zero, count as positive.
			get { return Assets.System.Core.Game.State.Inventory.GetEx(_resourceType.ToItemId()).Delta >= 0d; }
		}

		public ResourceType Item
		{
			get { return _resourceType; }
		}

		#endregion

		public void Init(ResourceType resourceType)
		{
			var item = Assets.System.Core.Game.State.Inventory.GetEx(resourceType.ToItemId());
			Init(item, false);

			// The type is stored after the base Init, so ResType and PositiveDelta only see it
			// from here on.
			_resourceType = resourceType;
			SetupAmount(item.Count);
			// Influence gets a wider share of the row, 1.2 against 1 for the rest.
			_layoutElement.flexibleWidth = _resourceType == ResourceType.Influence ? 1.2f : 1f;
			MakeBindReadyAndRebindAll();
		}

		public void SetupAmount(ulong amount)
		{
			_haveCount = amount.ToResourceString();

			RaisePropertyChanged("HaveCount");
			RaisePropertyChanged("PositiveDelta");
		}

		public void OpenBuy()
		{
			// Influence is bought through bank offers, and every other type goes to the shop
			// purchase tab for that type.
			if (_resourceType == ResourceType.Influence)
			{
				Assets.System.Core.Game.UI.GetTab<global::AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.Bank_Tab>(WindowId.BankOffers).Open ();
			}
			else
			{
				Assets.System.Core.Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_resourceType);
			}
		}
	}
}
