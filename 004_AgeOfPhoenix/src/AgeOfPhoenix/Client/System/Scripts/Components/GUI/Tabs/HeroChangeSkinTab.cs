/*
 * Lets the player pick a hero skin from an endless horizontal scroll and saves the choice through
 * an RPC. Skins come in pairs: scroll group g holds the avatars of HeroKind 2g and 2g+1. As
 * IContentFiller, the tab gives the scroll one SkinClassItem per group and wraps scroll indices
 * into that range. Choosing an avatar calls LoadBigSkin, which records the selection, recentres
 * the scroll and shows the large image. If no change card is left, saving opens a buy popup, and
 * _onPopUpCancel makes the next activation restore the pending pick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class HeroChangeSkinTab : AnItemsTab, IContentFiller
    {	
        [SerializeField]
        private Image _bigSkinImage;

        [SerializeField]
        private SkinClassItem _scrollItems;

        [SerializeField]
        private InfiniteScroll _infiniteScroll;
        
        private InventoryItem _cardItem;
        /// <summary>
        /// Holds the skin saved in state at activation time. _selectedIndex is the skin currently
        /// picked, and _currentScrollElement is the group last scrolled to, which MoveContentPane
        /// steps from.
        /// </summary>
        private uint _oldSkinIndex;
        private uint _selectedIndex;
        private int _currentScrollElement;
        
        private List<List<AsyncSprite>> _avatars;
        private float _startPosition;
        /// <summary>
        /// Set from the number of HeroKind values in ActivateCore. It must be set before
        /// PopulateAvatars runs or ScrollPrefabCount is read.
        /// </summary>
        private int _avatarsCount;//count sprites with type
        /// <summary>
        /// Set when the buy popup opens or applying fails, so that the next ActivateCore restores
        /// _selectedIndex. That activation clears it again.
        /// </summary>
        private bool _onPopUpCancel;

        [Binding.Bindable]
        private bool ScrollIsBusy { get; set; }

        /// <summary>
        /// Shows 0 when the inventory has no change-card entry.
        /// </summary>
        [Binding.Bindable]
        private string CardCountText { get { return _cardItem == null ? 0.ToString() : _cardItem.Count.ToString(); } }

        private Rect ScrolItemRect
        {
            get { return ((RectTransform)_scrollItems.transform).rect; }
        }

        /// <summary>
        /// Number of skin groups. With 6 hero kinds it is 3.
        /// </summary>
        private int ScrollPrefabCount
        {
            get { return _avatarsCount / 2; }
        }

        public void Open()
        {
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            _avatarsCount = Enum.GetValues(typeof (HeroKind)).Length;
            // Refreshes the card count whenever the inventory changes. The listener is tied to the
            // tab's Lifetime.
            Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged_UpdateState);

            InitCard();
            
            _oldSkinIndex = Game.State.Hero.HeroInfo.SkinInfo.Skin;
            PopulateAvatars();

            // After a popup cancel or a failed apply, the pending pick is restored; otherwise the
            // saved skin is shown. Skin 5, for example, lands in group 2.
            var index = _onPopUpCancel ? _selectedIndex : _oldSkinIndex;
            var prefabIndex = PrefabIndex(index);

            LoadBigSkin(index, prefabIndex);
            _onPopUpCancel = false;
            
            // Initialization may finish later, so the start position is applied both from the
            // initialized callback and directly. SetupStartScrollPosition does nothing until the
            // scroll reports Initialized.
            _infiniteScroll.Initialize();
            _infiniteScroll.ListenInfiniteScrollInitialized(Lifetime, () => SetupStartScrollPosition(prefabIndex));
            SetupStartScrollPosition(prefabIndex);
            
            MakeBindReadyAndRebindAll();
        }

        private int PrefabIndex(uint index)
        {
            // Maps a skin index to its group, so 4 and 5 both give 2.
            return (int) Math.Floor(index / 2f);
        }
        
        private void InitCard()
        {
            _cardItem = Game.State.Inventory.GetEx(ItemKind.CardChangeHero.ToString());
            RaisePropertyChanged("CardCountText");
        }
	    
        private void OnInventoryChanged_UpdateState(InventoryItems items)
        {
            if (items.Items.Any(item => (item.Kind == ItemKind.AddedHeroSkin || item.Kind == ItemKind.CardChangeHero)))
            {
                InitCard();
            }
        }
        
        private void PopulateAvatars()
        {
            _avatars = new List<List<AsyncSprite>>((int)Math.Floor((double)_avatarsCount / 2));
            // Each group holds two avatars, taken in enum order.
            for (int i = 0; i < _avatarsCount; i+=2)
            {
                _avatars.Add(new List<AsyncSprite>{IconPreloader.LoadHeroAvatar((HeroKind)i), IconPreloader.LoadHeroAvatar((HeroKind)(i+1))});
            }
        }

        private void SetupStartScrollPosition(int startIndex)
        {
            if(_infiniteScroll.Initialized)
            {
                // The offset centres the item in the viewport. With a viewport 800 wide and items
                // 200 wide, it is 300.
                _infiniteScroll.RefreshContent(startIndex, _infiniteScroll.viewport.rect.width / 2f - ScrolItemRect.width / 2f);
                ScrollToIndex(startIndex);
            }
        }
        private void UpdateContent(uint index)
        {
            _selectedIndex = index;

            // Only items currently under the scroll content are refreshed. Items created later get
            // the selection through GetListItem.
            foreach (var component in _infiniteScroll.content.GetComponentsInChildren<SkinClassItem>().ToList())
            {
                component.UpdateState(index);
            }
        }

        private void SetScrollBusy(bool value)
        {
            ScrollIsBusy = value;
            RaisePropertyChanged("ScrollIsBusy");
        }
        
        private void LoadBigSkin(uint selectedIconIndex, int groupIndex)
        {
            UpdateContent(selectedIconIndex);
            ScrollToIndex(groupIndex);
            // The large image uses the skin index itself as a HeroKind.
            var avatarSprite = IconPreloader.LoadHeroSkin((HeroKind)selectedIconIndex);
            _bigSkinImage.GetComponent<Image>().Set(avatarSprite);
        }

        public void OnSaveButtonClick()
        {
            if (_oldSkinIndex == _selectedIndex)
            {
                Game.UI.Manager.Back(true);
                return;
            }

            // A null card item skips the popup and applies the skin directly. The popup's apply
            // callback reads _selectedIndex at the moment it runs.
            if (_cardItem != null && _cardItem.Count == 0)
            {
                _onPopUpCancel = true;
                Game.UI.OpenPopup(PopupId.BuyCardPopup, new BuyCardContent.Data
                {
                    itemKind = ItemKind.CardChangeHero,
                    BuyAndApply = true,
                    OnApplyAction = () => ApplySkin(_selectedIndex)
                });
                return;
            }
            
            ApplySkin(_selectedIndex);
        }

        public void ApplySkin(uint index)
        {
            HeroSkinInfo heroSkinInfo = new HeroSkinInfo {Skin = index};
            Game.Rpc.ChangeHero(heroSkinInfo).Then(
                (ans) =>
                {
                    if (ans.Result)
                    {
                        // Local state changes only after the server reports success.
                        Game.State.Hero.HeroInfo.SkinInfo.Skin = index;
                        Game.UI.Manager.Back(true);
                    }
                    else
                    {
                        _onPopUpCancel = true;
                        Game.UI.Manager.ShowError(ans.ErrorMessageId);
                    }
                });
        }
        
        private void ScrollToIndex(int index)
        {
            _currentScrollElement = index;
            // Busy is set after the scroll starts and is cleared by the scroll's completion
            // callback.
            _infiniteScroll.ScrollToListItem(index, InfiniteScroll.ListAnchor.Middle, 0, 10000f, () => SetScrollBusy(false));
            SetScrollBusy(true);
        }
        
        //use only for button from scroll item
        public void OnStartDrag()
        {
            _startPosition = Input.mousePosition.x;
            SetScrollBusy(true);
        }

        public void OnEndDrag()
        {
            SetScrollBusy(false);

            // Positive when the pointer moved right during the drag.
            var deltaX = Input.mousePosition.x - _startPosition;
            var list = _infiniteScroll.GetVisibleIndexList();
            var min = list.Min();
            var max = list.Max();
            float touchedItemWidth;
    
            // Takes the middle of the visible indices, so visible 3 to 5 gives 4. Where that
            // item's centre lies relative to the viewport centre then decides whether to snap to
            // it or to its neighbour.
            var itemIndex = (int) Math.Floor((float)(min + max) / 2);
            var itemPosition = _infiniteScroll.GetItemPosition(itemIndex, out touchedItemWidth);
            
            if (deltaX > 0)
            {
                // When dragging right, if the middle item's centre is already right of the
                // viewport centre, the scroll snaps to the previous item instead.
                if (itemPosition + touchedItemWidth / 2 - _infiniteScroll.ViewportPosition > _infiniteScroll.viewport.rect.width / 2)
                {
                    itemIndex--;
                }
                
                ScrollToIndex(itemIndex);
            }

            if (deltaX < 0)
            {
                // When dragging left, if the centre is left of the viewport centre, the scroll
                // snaps to the next item. A zero delta scrolls nowhere.
                if (itemPosition + touchedItemWidth / 2 - _infiniteScroll.ViewportPosition < _infiniteScroll.viewport.rect.width / 2)
                {
                    itemIndex++;
                }

                ScrollToIndex(itemIndex);
            }
        }

        public void MoveContentPane(int step)
        {
            // The step may take the index below zero or past the group count. GetListItem folds
            // such indices back into range.
            ScrollToIndex(_currentScrollElement + step);
        }
        
        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            // Wraps the scroll index into a group index. C# % keeps the sign, so with 3 groups -1
            // gives -1 and then becomes 2, while 4 gives 1.
            var realIndex = index % ScrollPrefabCount;
            if (realIndex < 0)
            {
                realIndex += ScrollPrefabCount;
            }

            if (obj == null)
            {
                // A non-null obj is a recycled item, so only new slots are instantiated.
                obj = Instantiate(_scrollItems.gameObject);
            }

            var skinClassItem = obj.GetComponent<SkinClassItem>();
            // Passes LoadBigSkin as the selection callback, along with the raw scroll index.
            skinClassItem.Init((uint)realIndex, _avatars[realIndex], LoadBigSkin, index);
            skinClassItem.UpdateState(_selectedIndex);
            
            return obj;
        }

        public int GetItemCount()
        {
            return ScrollPrefabCount;
        }

        public int GetItemType(int index)
        {
            // All items share one layout type.
            return 0;
        }
    }
}
