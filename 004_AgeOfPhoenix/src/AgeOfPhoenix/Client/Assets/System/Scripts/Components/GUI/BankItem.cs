/*
 * A bindable UI row for one gold-pack offer. Init stores the offer, asks IAPService for its store
 * metadata and rebinds, and every bindable property reads those two fields, so Init must run
 * before bindings read them. Purchase sets the purchasing flag and starts the store purchase with
 * two callbacks that both clear the flag. On success the purchase is logged to analytics; on
 * failure a localized error popup opens, except when the user cancelled.
 */
using Binding;
using UnityEngine;
using UnityEngine.Purchasing;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.IAP;
using I2.Loc;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BankItem : APropertyBindableBehaviour
    {
        private BankOffer _item;
        /// <summary>
        /// Null when IAPService returns no metadata for the offer; IsPriceAvailable and Price both
        /// test this.
        /// </summary>
        private ProductMetadata _productMetadata;

        [Bindable]
        public string GoldAmount
        {
            // N0 groups thousands and drops decimals, e.g. 12500 shows as "12,500" under an
            // English culture.
            get { return string.Format("{0:N0}", _item.GoldPackGold); }
        }

        [Bindable]
        public string FreeGoldAmount
        {
            get
            {
                // Zero free gold gives an empty string, so the bound label shows nothing.
                if (_item.FreeGold > 0)
                {
                    return string.Format("{0} {1}", _item.FreeGold, ScriptLocalization.Free);
                }
                return string.Empty;
            }
        }

        [Bindable]
        public string Price
        {
            get
            {
                return IsPriceAvailable ? _productMetadata.localizedPriceString : string.Empty;
            }
        }

        [Bindable]
        public bool IsPriceAvailable
        {
            get { return _productMetadata != null; }
        }

        [Bindable]
        public AsyncSprite GoldPackImagePath
        {
            get
            {
                return IconPreloader.LoadGoldPackIcon(_item);
            }
        }

        [Bindable]
        public string Description
        {
            get
            {
                // The key is "Product", then BundleType2 as a string, then "_Desc".
                return ScriptLocalization.Get($"Product{_item.BundleType2}_Desc");
            }
        }

        [Bindable]
        private bool IsPurchasing { get; set; }

        public void Init(BankOffer item)
        {
            _item = item;
            _productMetadata = IAPService.Instance.GetProductMetadata(item);
            // Rebinds only after both fields are set, so bound views read the new offer and its
            // price together.
            MakeBindReadyAndRebindAll();
        }

        public void Purchase()
        {
            Debug.Log("On purchase button click: offerId - " + _item.OfferId);

            IsPurchasing = true;
            // The auto-property setter does not notify, so the change is raised by hand here and
            // in both callbacks.
            RaisePropertyChanged(nameof(IsPurchasing));

            IAPService.Instance.PurchaseProduct(_item, OnPurchaseSuccess, OnPurchaseFailed);
        }

        [Bindable]
        [BindableDesc("Value of Key must be in form: \"{0} Free!\"")]
        public string GetFreeGoldAmount(string localizationKey)
        {
            // The localized text is the format string and FreeGold fills {0}, e.g. "{0} Free!"
            // with 50 gives "50 Free!".
            return string.Format(ScriptLocalization.Get(localizationKey), _item.FreeGold);
        }

        private void OnPurchaseSuccess(PurchaseEventArgs e)
        {
            Debug.Log("OfferId: " + _item.OfferId + " purchase success");
            IsPurchasing = false;
            RaisePropertyChanged(nameof(IsPurchasing));
            Game.State.BankOffersManager.LogIAPSuccessToAnalytics(e, _item);
        }

        private void OnPurchaseFailed(Product p, PurchaseFailureReason reason)
        {
            IsPurchasing = false;
            RaisePropertyChanged(nameof(IsPurchasing));
            Debug.Log(string.Format("Purchasing offer with id {0} failed. Reason: {1}", _item.OfferId, reason));
            // A cancel only clears the flag; any other reason opens a popup keyed "FailReason_"
            // plus the reason's name.
            if (reason == PurchaseFailureReason.UserCancelled)
            {
                return;
            }
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data()
            {
                Content = I2.Loc.ScriptLocalization.Get($"FailReason_{reason}"),
            });
        }
    }
}
