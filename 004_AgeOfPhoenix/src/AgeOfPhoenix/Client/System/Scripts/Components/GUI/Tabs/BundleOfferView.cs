/*
 * Displays a single BankOffer as a bindable card: ribbon, background and gold-pack art, gold
 * totals, profit, time limit, title, store price and an expandable loot list. Init must run first
 * because every bindable getter reads _item. It stores the offer, sets the loot open state, fills
 * the loot panel, hooks the grid's transform callback and rebinds everything. OpenLootList toggles
 * the open state and calls RefreshContent so an owner can redo its layout. Clicks are forwarded to
 * OnClick, which the owning tab assigns.
 */
using System;
using System.IO;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.IAP;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class BundleOfferView : APropertyBindableBehaviour
    {
        [SerializeField] private BankBundleContentPanel _lootContent;
        [SerializeField] private VerticalLayoutGroup _lootContentMask;
        [SerializeField] private CustomGridLayoutGroup _greed;

        private BankOffer _item;

        [Bindable]
        private AsyncSprite RibbonImage
        {
            get
            {
                // The weight is clamped to 2..9 and then reduced by one, so the ribbon index is
                // always 1..8: a weight of 5 gives "BankRibbon4", while 0 gives "BankRibbon1" and
                // 12 gives "BankRibbon8".
                var ribbonIndex = Mathf.Clamp(_item.MultiplierWeight,2,9) - 1;
                return IconPreloader.LoadExternalSprite(Path.GetFileName("BankRibbon" + ribbonIndex).ToUnderscore());
            }
        }

        [Bindable]
        private bool IsTimeLimited
        {
            get
            {
                // An EndTimeUtc of zero marks an offer with no end time.
                return _item.EndTimeUtc != 0;
            }
        }

        [Bindable]
        private AsyncSprite BackgroundImage
        {
            get
            {
                return IconPreloader.LoadIcon(_item);
            }
        }

        [Bindable]
        private string TimeLimit
        {
            get
            {
                return _item.EndTimeUtc.ToString();
            }
        }

        [Bindable]
        private string TotalGoldAmount
        {
            // The total is pack gold plus free gold; for example, 1000 + 250 is shown as 1,250 by
            // ToCommaString.
            get { return (_item.GoldPackGold + _item.FreeGold).ToCommaString(); }
        }

        [Bindable]
        private string GoldAmount
        {
            get { return _item.GoldPackGold.ToCommaString(); }
        }

        [Bindable]
        private string FreeGold
        {
            get
            {
                return _item.FreeGold.ToCommaString();
            }
        }

        [Bindable]
        private AsyncSprite GoldPackImage
        {
            get { return IconPreloader.LoadGoldPackIcon(_item); }
        }

        [Bindable]
        private string EstimatedPriceInGold
        {
            get { return _item.EstimatedPriceInGold.ToCommaString(); }
        }

        [Bindable]
        private string EstimatedProfitPercents
        {
            get
            {
                return _item.EstimatedProfitPercents.ToCommaString() + "%";
            }
        }

        [Bindable]
        private string CurrentOfferTimeLeftText
        {
            get
            {
                return _item != null ? _item.EndTimeUtc.ToLocalUtcTimeString() : string.Empty;
            }
        }

        [Bindable]
        private string CurrentOfferTitleText
        {
            get
            {
                return _item.GetLocalizedTitle();
            }
        }

        [Bindable]
        private string CurrentOfferPriceText
        {
            get
            {
                // In the editor the raw PriceTier is shown. On a device the store's localized
                // price is shown, or an empty string while the IAP service has no metadata for
                // this offer.
                return Application.isEditor ? _item.PriceTier.ToString() : IsPriceAvailable ? ItemMetadata.localizedPriceString : string.Empty;
            }
        }

        [Bindable]
        private bool IsPriceAvailable
        {
            get
            {
                return ItemMetadata != null;
            }

        }

        [Bindable]
        private bool IsLootResizable
        {
            get
            {
                // Canvases are forced to update before the grid is queried, so the comparison uses
                // the current layout. The result is true when there are more loot entries than the
                // grid's ColumnsCount.
                Canvas.ForceUpdateCanvases();
                return _item.Items != null && _greed != null && _item.Items.Items.Count > _greed.ColumnsCount;
            }
        }

        [Bindable]
        private bool IsLootPresent
        {
            get
            {
                return _item.Items != null && _item.Items.Items != null && _item.Items.Items.Count != 0;
            }
        }

        [Bindable]
        private bool IsLootOpened { get; set; }

        private ProductMetadata ItemMetadata
        {
            get
            {
                // This looks the offer up in the IAP service on every read rather than caching it,
                // so the price properties follow the store's current state.
                return IAPService.Instance.GetProductMetadata(_item);
            }
        }


        public void Init(BankOffer item, bool isLootOpened = false)
        {
            _item = item;

            // OpenLootList toggles, so it is only called when the current state differs.
            if (IsLootOpened != isLootOpened)
            {
                OpenLootList();
            }

            _lootContent.Initialize(_item.Items);
            // When the grid's transform changes, IsLootResizable is re-raised, so the resize state
            // follows layout changes after Init.
            _greed.OnTransformChange = () => { RaisePropertyChanged("IsLootResizable"); };
            MakeBindReadyAndRebindAll();
        }

        public Action OnClick { get; set; }

        public Action RefreshContent { get; set; }

        public void Click()
        {
            if (OnClick != null)
                OnClick();
        }

        public void OpenLootList()
        {
            IsLootOpened = !IsLootOpened;
            // The mask's vertical layout group is active only while the loot list is open.
            _lootContentMask.enabled = IsLootOpened;
            RaisePropertyChanged("IsLootOpened");

            if (RefreshContent != null)
                RefreshContent();
        }
    }
}
