/*
 * Shows one alliance shop item with a quantity slider and buys or adds the chosen amount. FillInfo
 * loads the user's points and the unit price for the shop kind, then sets the slider limit and the
 * item card. The bound cost text and buy button follow the slider through OnSliderValueChanged.
 * BuyAllianceShopItem spends the slider's count and closes.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class AllianceShopItemContent : PopupContent
    {
        [UnityEngine.SerializeField] private GenericItemWidget _itemCardWidget;
        [UnityEngine.SerializeField] private SmartSlider _slider;

        private Data _data;
        /// <summary>
        /// Unit price for the current shop kind; SumPrice multiplies it by the slider count.
        /// </summary>
        private ulong _itemPrice;
        private ulong _userPoints;

        [Binding.Bindable]
        private string ItemsSummCost
        {
            get
            {
                // The total is tinted with one color when affordable and another when not.
                var price = ShowBuyButton ?
                        string.Format("<color=#DFB961FF>{0}</color>",
                            SumPrice.ToCommaString()) :
                        string.Format("<color=#F1E2B4FF>{0}</color>",
                            SumPrice.ToCommaString());

                // Defaults to the buy text, so any kind other than Shop or Store uses it.
                var text = ScriptLocalization.AllianceStoreBuyText;

                switch (_data.kind)
                {
                    case AllianceShopKind.Shop:
                        text = ScriptLocalization.AllianceStoreBuyText;
                        break;
                    case AllianceShopKind.Store:
                        text = ScriptLocalization.AllianceStoreAddText;
                        break;
                }

                return string.Format(text, price);
            }
        }

        [Binding.Bindable]
        private bool ShowBuyButton => SumPrice <= _userPoints && _userPoints != 0;

        [Binding.Bindable(ReturnType = typeof(AllianceShopKind))]
        private Enum ShopKind => _data.kind;

        [Binding.Bindable]
        private string Quantity => _data.item.Quantity.ToString();

        private ulong SumPrice => _slider.Value * _itemPrice;

        protected override void Show(object data)
        {
            if (data is Data)
            {
                // Data is loaded before binding because every bindable getter reads _data.
                FillInfo((Data) data);
                MakeBindReadyAndRebindAll();
                base.Show(data);
            }
        }

        private void OnShopItemsChanged()
        {
            FillInfo(_data);
        }
        
        private void FillInfo(Data data)
        {
            _data = data;

            _userPoints = _data.kind.GetUserPoints();
            _itemPrice = _data.item.GetItemPrice(_data.kind);
            InitSlider();
            InitCard();
        }

        private void InitSlider()
        {
            ulong maxBuyCount = 1;
            // The division is integer before the float multiply. With 1000 points at price 150,
            // this gives 1000/150 = 6, so six items. At price 0 the limit stays 1.
            if (_itemPrice > 0)
                maxBuyCount = Convert.ToUInt64(Math.Floor(_userPoints / _itemPrice * 1.0f));

            // A limited item in the shop is also capped by its stock; with stock 4, the limit of 6
            // becomes 4.
            if (_data.kind == AllianceShopKind.Shop && _data.item.IsLimited)
                maxBuyCount = Math.Min(maxBuyCount, _data.item.Quantity);

            _slider.Init(maxBuyCount);
            _slider.OnValueChanged += OnSliderValueChanged;
        }

        private void OnSliderValueChanged(ulong count, long delta, SmartSlider owner)
        {
            RaisePropertyChanged("ItemsSummCost");
        }

        private void InitCard()
        {
            var itemId = new ItemId(_data.item.ItemId);

            // The popup title becomes the item's localized name.
            _title = itemId.GetLocalizedName();

            var itemDescriptor = Assets.System.Core.Game.Data.GetShopItemById(_data.item.ItemId);

            _itemCardWidget.Init(itemDescriptor, false);
            _itemCardWidget.AutoApply = false;
            _itemCardWidget.MakeBindReadyAndRebindAll();
        }

        public void BuyAllianceShopItem()
        {
            // A count of zero buys nothing, but the popup still closes.
            if (_slider.Value > 0)
                _data.kind.BuyItems(_data.item.ItemId, _slider.Value);

            CloseSelf();
        }

        public class Data
        {
            public AllianceShopItem item;
            public AllianceShopKind kind;
        }
    }
}
