/*
 * Shows the player's special bank offers and runs their purchase. The bound Offers collection
 * wraps _items, and InitSpecialOffer sets up each BundleOfferView with a click handler. Offers are
 * reloaded from BankOffersManager on activation, on change events and after a manual refresh, and
 * the parent window closes when none remain. Manual refresh has a 10-second cooldown tracked in
 * ticks. A purchase first captures the product on the server and then starts the store purchase.
 * The offer index is kept in _purchasingItem for the callbacks, and IsPurchasing is true while the
 * purchase runs.
 */
using System.Collections.Generic;
using System.Linq;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.IAP;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;
using UnityEngine.Purchasing;

public class BundleDetailTab : ATab
{
    [SerializeField] private BundleOfferView _offerView;

    private ProductMetadata _productMetadata;
    private List<BankOffer> _items = new List<BankOffer>();

    private long _nextRefreshEnabledTime;
    private bool _isRefreshEnabled;
    private int _purchasingItem;

    [Bindable]
    private string RefreshWillEnabledText
    {
        get
        {
            // While refresh is disabled, the hint is followed by the local time at which it
            // becomes available again, shown in a highlighted colour.
            return IsRefreshEnabled ? ScriptLocalization.OffersRefresh_Hint : ScriptLocalization.OffersRefreshDisabled_Hint + string.Format(" <color=#f1e2b4ff>{0}</color>", _nextRefreshEnabledTime.ToLocalTimeString());
        }
    }

    [Bindable]
    private string RefreshWillEnabledButtonText
    {
        get
        {
            return IsRefreshEnabled ? ScriptLocalization.Refresh : _nextRefreshEnabledTime.ToLocalTimeString();
        }
    }

    [Bindable]
    private bool IsRefreshEnabled
    {
        get
        {
            // Each read compares the cooldown end with TimeSource.Now and flips the cached flag in
            // either direction, raising a change only on a flip. For example, after UpdateOffers,
            // reads within 10 seconds return false, and the first read after that returns true and
            // notifies.
            if(!_isRefreshEnabled)
            {
                if (_nextRefreshEnabledTime < TimeSource.Now.Ticks)
                {
                    _isRefreshEnabled = true;
                    RaisePropertyChanged("IsRefreshEnabled");
                }
            }

            if (_isRefreshEnabled)
            {
                if (_nextRefreshEnabledTime > TimeSource.Now.Ticks)
                {
                    _isRefreshEnabled = false;
                    RaisePropertyChanged("IsRefreshEnabled");
                }
            }
            return _isRefreshEnabled;
        }
        set
        {
            // The setter only stores the value and raises no notification.
            _isRefreshEnabled = value;
        }
    }

    [Bindable]
    private Collection Offers
    {
        // An empty list binds Collection.Default instead of an empty wrapper.
        get { return _items.Count == 0 ? Collection.Default : new Collection(_items); }
    }

    [Bindable]
    private bool IsPurchasing { get; set; }

    public void Open(BankOffer item)
    {
        _items.Clear();
        _items.Add(item);

        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // The subscription lives as long as the tab's Lifetime, and every change reloads the full
        // offer list.
        State.BankOffersManager.ListenBankOffersChanged(Lifetime, offers =>
        {
            UpdateSpecialOffer();
        });

        UpdateSpecialOffer();

        MakeBindReadyAndRebindAll();
    }

    public void InitSpecialOffer(GameObject obj, object data, bool isNew)
    {
        var offerView = obj.GetComponent<BundleOfferView>();
        var dataItem = data as BankOffer;
        if (offerView == null || dataItem == null)
        {
            return;
        }

        offerView.Init(dataItem);
        // The index is looked up in _items when the click happens, not when the view is
        // initialised.
        offerView.OnClick = () => OnPurchaseButtonClick(_items.IndexOf(dataItem));

        _productMetadata = IAPService.Instance.GetProductMetadata(dataItem);
    }

    public void UpdateOffers()
    {
        // The 10-second cooldown starts before the RPC is sent, so repeated presses are blocked
        // while it is pending.
        _nextRefreshEnabledTime = TimeSource.Now.AddSeconds(10).Ticks;
        IsRefreshEnabled = false;
        Rpc.UpdateOffers(Void.Instance).Then(ack =>
        {
            if (!ack.Result)
            {
                UI.Manager.ShowError(ack.ErrorMessageId);
            }
            else
            {
                UpdateSpecialOffer();
            }
            
        });
    }

    private void UpdateSpecialOffer()
    {
        _items.Clear();
        _items = State.BankOffersManager.GetSpecialOffers();

        // An empty list, or a null first entry, closes the parent window instead of rebinding.
        var hasOffers = _items.Count != 0 && _items.FirstOrDefault() != null;
        if(!hasOffers)
        {
            ParentWindow.CloseSelf();
            return;
        }

        RebindAll();
    }

    public void OnPurchaseButtonClick(int index)
    {
        _purchasingItem = index;
        // The offer's PriceTier is mapped to a store product id through GDConsts.ProductsByPrice.
        var pid = GDConsts.ProductsByPrice[_items[_purchasingItem].PriceTier];
        // The server must capture the offer by its UniqueOfferId before the store purchase starts.
        // If it refuses, a popup shows "FailReason_" plus the error id, and the offers are
        // refreshed, which also restarts the cooldown.
        Rpc.CaptureProduct(new CaptureProductRequest { ProductId = pid, UniqueOfferId = _items[_purchasingItem].UniqueOfferId }).Then(result =>
        {
            if (result.Result)
            {
                IsPurchasing = true;
                RaisePropertyChanged("IsPurchasing");
                IAPService.Instance.PurchaseProduct(_items[_purchasingItem], OnPurchaseSuccess, OnPurchaseFailed);
            }
            else
            {
                UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.Get(string.Format("FailReason_{0}", result.ErrorMessageId)) });
                UpdateOffers();
            }
        });
    }

    private void OnPurchaseSuccess(PurchaseEventArgs e)
    {
        IsPurchasing = false;
        RaisePropertyChanged("IsPurchasing");
        Debug.Log(_items[_purchasingItem].OfferId + " purchase success");
        State.BankOffersManager.LogIAPSuccessToAnalytics(e, _items[_purchasingItem]);
    }

    private void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        IsPurchasing = false;
        RaisePropertyChanged("IsPurchasing");
        Debug.Log(string.Format("Purchasing offer with id {0} failed. Reason: {1}", _items[_purchasingItem].OfferId, reason));
        // A purchase cancelled by the user only clears the flag and logs. Other reasons show a
        // popup such as "FailReason_PaymentDeclined".
        if (reason == PurchaseFailureReason.UserCancelled) return;

        UI.OpenPopup(PopupId.OkDialogPopUp,
            new OkContent.Data { Content = ScriptLocalization.Get(string.Format("FailReason_{0}", reason)) });
    }

    private void Awake()
    {
        // The cooldown also applies from the moment the tab is created, so refresh is first
        // enabled 10 seconds later.
        _nextRefreshEnabledTime = TimeSource.Now.AddSeconds(10).Ticks;
    }
}
