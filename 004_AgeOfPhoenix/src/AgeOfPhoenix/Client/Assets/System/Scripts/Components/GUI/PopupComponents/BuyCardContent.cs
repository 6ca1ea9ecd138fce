/*
 * Shows a buy card for one inventory item kind, set up either to buy it or to buy and apply it.
 * The item descriptor is found through the inventory entry for that kind. Whichever card action
 * runs calls the caller's matching callback and closes the popup.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class BuyCardContent : PopupContent
    {
        [SerializeField] GenericItemWidget _itemCardWidget;
        Data _data;

        protected override void Show(object data)
        {
            if (data is Data)
            {
                _data = (Data)data;
                InitCard();
                MakeBindReadyAndRebindAll();

                base.Show(data);
            }
        }

        void InitCard()
        {
            // The inventory entry is looked up by the kind's name, and its CroppedId selects the
            // shop descriptor shown on the card.
            var shopCardData = Game.State.Inventory.GetEx(_data.itemKind.ToString());
            var itemDescriptor = Assets.System.Core.Game.Data.GetShopItemById(shopCardData.CroppedId);

            _itemCardWidget.Init(itemDescriptor, true);
            _itemCardWidget.AutoApply = _data.BuyAndApply;
            _itemCardWidget.MakeBindReadyAndRebindAll();

            // Only one card action is wired: ApplyAction in buy-and-apply mode and BuyAction
            // otherwise, each calling the matching Data callback.
            if (_data.BuyAndApply)
                _itemCardWidget.ApplyAction = id =>
                {
                    _data.OnApplyAction?.Invoke();
                    CloseSelf();
                };
            else
                _itemCardWidget.BuyAction = id =>
                {
                    _data.OnBuyAction?.Invoke();
                    CloseSelf();
                };
        }

        public class Data
        {
            public ItemKind itemKind;
            public Action OnBuyAction;
            public Action OnApplyAction;
            public bool BuyAndApply;
        }
    }
}
