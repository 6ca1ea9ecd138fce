/*
 * Shows the current bank offers as a snapping vertical list, builds one offer view per offer, and
 * drives the offer refresh and in-app purchase flow. PopulateItems pulls the offers from the bank
 * offers manager, destroys the previous views, instantiates fresh ones and rebuilds the infinite
 * scroll, which then reads them back by index through the IContentFiller methods.
 * _currentIndexList is the shared set of indices whose loot list is open: offer views toggle it
 * through RefreshContent, and GetListItem reopens those lists. A purchase first captures the
 * product on the server and only then hands off to IAPService, while IsPurchasing is bound for the
 * view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.IAP;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Bank_Tab : AnItemsTab, IContentFiller
    {
        /// <summary>
        /// Where this tab stands in the BankOffers window (UIPrefabsConfig), for GetTab.
        /// </summary>
        public enum Tabs
        {
            Offers,
        }

        [global::System.Serializable]
        public class BankTabScrollParams : frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter.BaseParams
        {
            public RectTransform itemPrefab;
        }

        [SerializeField]
        private InfiniteScroll _infiniteScroll;
        [SerializeField]
        private BundleOfferView _itemPrefab;
        [SerializeField]
        private BankUpdateOffersItem _updateOffersItem;
        
        private List<BankOffer> _data;
        
        /// <summary>
        /// Tick count after which a refresh is allowed again; it is set 10 seconds ahead on Awake
        /// and again on each refresh.
        /// </summary>
        private long _nextRefreshEnabledTime;
        private bool _isRefreshEnabled;
        
        /// <summary>
        /// Indices of offers whose loot list is open. Null means the tab has not been activated
        /// since it was last closed, and ActivateCore uses that to trigger a full rebuild.
        /// </summary>
        private List<int> _currentIndexList;
        /// <summary>
        /// Views created by PopulateItems, kept in the same order as _data so that an index from
        /// the scroll maps straight to its view.
        /// </summary>
        private List<GameObject> _offersObjects;
        
        /// <summary>
        /// Drag samples in screen y: _startPosition holds the previous distinct sample and
        /// _stopPosition the latest one, and OnEndDrag uses them to find the drag direction.
        /// </summary>
        private float _startPosition;
        private float _stopPosition;

        [Bindable]
        private string RefreshWillEnabledText
        {
            // When refresh is disabled, the hint is followed by the local time at which it
            // unlocks, wrapped in a color tag.
            get { return IsRefreshEnabled ? ScriptLocalization.OffersRefresh_Hint : 
                    ScriptLocalization.OffersRefreshDisabled_Hint + $" <color=#f1e2b4ff>{_nextRefreshEnabledTime.ToLocalTimeString()}</color>"; }
        }

        [Bindable]
        private bool IsRefreshEnabled
        {
            // Reconciles the cached flag with the clock on every read and raises a change
            // notification only when the flag flips. For example, after UpdateOffers sets it
            // false, the first read more than 10 seconds later turns it true and notifies
            // bindings.
            get
            {
                if (_isRefreshEnabled == false)
                {
                    if (_nextRefreshEnabledTime < TimeSource.Now.Ticks)
                    {
                        _isRefreshEnabled = true;
                        RaisePropertyChanged(nameof(IsRefreshEnabled));
                    }
                }

                if (_isRefreshEnabled == true )
                {
                    if (_nextRefreshEnabledTime > TimeSource.Now.Ticks)
                    {
                        _isRefreshEnabled = false;
                        RaisePropertyChanged(nameof(IsRefreshEnabled));
                    }
                }
                
                return _isRefreshEnabled;
            }
            // Setting the flag does not notify; the next read of the getter reconciles it against
            // _nextRefreshEnabledTime.
            set { _isRefreshEnabled = value; }
        }
        
        [Bindable]
        private bool IsPurchasing { get; set; }
        
        private global::System.DateTime _startTime;

        private void Awake()
        {
             _nextRefreshEnabledTime = TimeSource.Now.AddSeconds(10).Ticks;
        }

        /// <summary>
        /// Waits three frames before creating the lists and populating for the first time.
        /// </summary>
        private IEnumerator Start()
        {
            yield return null;
            yield return null;
            yield return null;

            _data = new List<BankOffer>();
            _offersObjects = new List<GameObject>();
            PopulateItems();
        }

        protected override void ActivateCore(object data)
        {
            // Repopulates whenever the manager reports changed offers, for as long as Lifetime
            // lasts.
            Game.State.BankOffersManager.ListenBankOffersChanged(Lifetime, (offers) =>
           {
               PopulateItems();
           });
            _updateOffersItem.Init(_nextRefreshEnabledTime, UpdateOffers);

            // This is null only on the first activation or after OnClose, so only then are the
            // open loot lists reset and the views rebuilt.
            if (_currentIndexList == null)
            {
                _currentIndexList = new List<int>();
                _infiniteScroll.RebuildContent();
                PopulateItems();
            }
        }

        protected override void OnClose()
        {
            _currentIndexList = null;
        }

        private void PopulateItems()
        {
            _data = Game.State.BankOffersManager.GetCurrentOffers().ToList();

            // With no offers, the method returns early and the previous views and title stay as
            // they were.
            if (_data == null || _data.Count == 0)
            {
                return;
            }

            // The title number is the first offer's MultiplierWeight clamped to 2..9, minus one,
            // which gives 1..8. A weight of 12 shows 8 and a weight of 0 shows 1.
            var title = Mathf.Clamp(_data.First().MultiplierWeight, 2, 9) - 1;
            ParentWindow.SetLocalizedTitle($"{ScriptLocalization.Bank_Tab} {title}");

            if (_offersObjects == null)
            {
                _offersObjects = new List<GameObject>();
            }
            // Old views are destroyed before new ones are made, so only one set exists after this
            // call.
            _offersObjects.ForEach((obj) =>
            {
                if (obj != null)
                {
                    Destroy(obj);
                }
            });
            _offersObjects.Clear();

            for (int i = 0; i < _data.Count; i++)
            {
                _offersObjects.Add(Instantiate(_itemPrefab.gameObject));
                var newOffer = _offersObjects[i];
                var offer = _data[i];
                // The index is copied on each iteration so that each RefreshContent callback keeps
                // its own value instead of the shared loop variable.
                var index = i;
                var bundleView = newOffer.GetComponent<BundleOfferView>();

                bundleView.Init(offer, _currentIndexList.Contains(i));

                bundleView.OnClick = () => { PurchaseCurrentOffer(offer); };
                bundleView.RefreshContent = () => { RefreshContent(index); };
            }
            // The rebuild runs after all views exist, because the scroll fetches them by index
            // through GetListItem.
            _infiniteScroll.RebuildContent();
            MakeBindReadyAndRebindAll();
        }

        private void UpdateOffers()
        {
            // Refresh is locked for 10 seconds before the server call returns.
            _nextRefreshEnabledTime = TimeSource.Now.AddSeconds(10).Ticks;
            IsRefreshEnabled = false;
            
            Game.Rpc.UpdateOffers(Void.Instance).Then(ack =>
            {
                // Even when the server reports a failure, the open loot lists are cleared and the
                // list is rebuilt from the current offers.
                if (ack.Result == false)
                    Game.UI.Manager.ShowError(ack.ErrorMessageId);
                
                _currentIndexList.Clear();
                _infiniteScroll.RebuildContent();
                
                PopulateItems();

            });
        }

        private void RefreshContent(int index)
        {
            // Toggles the index: the first call marks the offer's loot list as open, a second call
            // removes the mark. The scroll content is then refreshed so that GetListItem sees the
            // change.
            if (_currentIndexList.Contains(index) == false)
            {
                _currentIndexList.Add(index);
            }
            else
            {
                _currentIndexList.Remove(index);
            }

            _infiniteScroll.RefreshContent();
        }

        public void OnStartDrag()
        {
            _startPosition = Input.mousePosition.y;
            _stopPosition = _startPosition;
        }

        public void OnDrag()
        {
            // The samples shift only when the pointer has moved, so _startPosition stays one
            // distinct sample behind _stopPosition.
            if (Mathf.Abs(_stopPosition - Input.mousePosition.y) > 0)
            {
                _startPosition = _stopPosition;
                _stopPosition = Input.mousePosition.y;
            }
        }

        public void OnEndDrag()
        {
            // A positive value means the pointer ended above the previous sample. If the final
            // movement is under half a pixel, the last recorded step decides the direction
            // instead.
            float endPosition = Input.mousePosition.y - _startPosition;

            if (Mathf.Abs(endPosition) < 0.5f)
            {
                endPosition = _stopPosition - _startPosition;
            }

            // Expects at least one visible item, because Min and Max throw on an empty sequence.
            var visibleIndexList = _infiniteScroll.GetVisibleIndexList();

            var minIndex = visibleIndexList.Min();
            var maxIndex = visibleIndexList.Max();

            var listAnchor = InfiniteScroll.ListAnchor.Beginning;
            
            if (endPosition > 0) 
            {
                var itemPosition = _infiniteScroll.GetItemPosition(maxIndex, out var maxItemHeight);
                
                if (maxIndex != minIndex)
                {
                    // Snaps forward to the last visible item only when more than one item is
                    // visible and ViewportPosition + viewport height - item position exceeds a
                    // fifth of the viewport height. For example, with height 1000,
                    // ViewportPosition 300 and item position 1000: 300 + 1000 - 1000 = 300, which
                    // is more than 200, so it snaps.
                    if (_infiniteScroll.ViewportPosition + _infiniteScroll.viewport.rect.height - itemPosition >
                        _infiniteScroll.viewport.rect.height / 5)
                    {
                        _infiniteScroll.ScrollToListItem(maxIndex, listAnchor, 0, 500);
                    }
                }
            }

            if (endPosition < 0)
            {
                var itemPosition = _infiniteScroll.GetItemPosition(minIndex, out var maxItemHeight);
                // Snaps back to the first visible item when position + height - ViewportPosition
                // is below the viewport height and above an eighth of the item height; otherwise
                // it moves on to the next item. For example, position 200, height 400 and
                // ViewportPosition 300 give 300, which is above 50, so the first visible item is
                // kept.
                if (itemPosition + maxItemHeight - _infiniteScroll.ViewportPosition < _infiniteScroll.viewport.rect.height
                    && itemPosition + maxItemHeight - _infiniteScroll.ViewportPosition > maxItemHeight / 8)
                {
                    _infiniteScroll.ScrollToListItem(minIndex, listAnchor, 0, 500);
                }
                else
                {
                    _infiniteScroll.ScrollToListItem(minIndex + 1, listAnchor, 0, 500);
                }
            }
        }

        private void PurchaseCurrentOffer(BankOffer offer)
        {
            Debug.Log("Clicked on PurchaseButton: " + offer.OfferId);

            // The offer's price tier is looked up in the price table to get the store product id.
            var productId = MelteLio.StrategyX.Common.GD.GDConsts.ProductsByPrice[offer.PriceTier];

            var request = new CaptureProductRequest
            {
                ProductId = productId,
                UniqueOfferId = offer.UniqueOfferId
            };

            // The server capture must succeed before the store purchase starts. If it is refused,
            // the localized reason is shown and the offers are refreshed.
            Game.Rpc.CaptureProduct(request).Then(result =>
            {
                if (result.Result)
                {
                    IsPurchasing = true;
                    RaisePropertyChanged(nameof(IsPurchasing));

                    IAPService.Instance.PurchaseProduct(offer,
                        e => OnPurchaseSuccess(e, offer),
                        (p, r) => OnPurchaseFailed(p, r, offer));
                }
                else
                {
                    Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.Get($"FailReason_{result.ErrorMessageId}") });
                    UpdateOffers();
                }
            });
        }

        private void OnPurchaseSuccess(PurchaseEventArgs e, BankOffer offer)
        {
            IsPurchasing = false;
            RaisePropertyChanged(nameof(IsPurchasing));
            
            Debug.Log("Item with offerId: " + offer.OfferId + " - purchase success");
            
            Game.State.BankOffersManager.LogIAPSuccessToAnalytics(e, offer);
        }

        private void OnPurchaseFailed(Product product, PurchaseFailureReason reason, BankOffer offer)
        {
            IsPurchasing = false;
            RaisePropertyChanged(nameof(IsPurchasing));
            
            Debug.Log($"Purchasing offer with id {offer.OfferId} failed. Reason: {reason}");
            
            // A user cancellation ends the flow with no message; any other reason shows a popup
            // with the localized text keyed by the reason's name.
            if(reason == PurchaseFailureReason.UserCancelled)
                return;
            
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.Get($"FailReason_{reason}") });
        }

        /// <summary>
        /// Returns the view that PopulateItems made for this index and ignores obj. For indices in
        /// _currentIndexList it reopens the loot list each time the scroll asks for the item.
        /// </summary>
        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            if (_currentIndexList.Contains(index))
            {
                var bundleView = _offersObjects[index].GetComponent<BundleOfferView>();
                bundleView.OpenLootList();
            }

            return _offersObjects[index];
        }

        public int GetItemCount()
        {
            // Reports zero before _data exists.
            return _data == null ? 0 : _data.Count;
        }

        public int GetItemType(int index)
        {
            // Every offer uses the same item type.
            return 1;
        }
    }
}
