/*
 * Drives the gacha chest screen. It renders a separately instantiated 3D chest room into a
 * RawImage through a RenderTexture, and keeps the chest row, rarity bar, reward slots and action
 * buttons in step with Game.State.GachaChestManager. Forward activation builds the room and
 * texture and subscribes to the manager's state-change notification. Two frames later it runs the
 * same refresh with arrow animation skipped. Each refresh dispatches on CurrentGachaState: buyable
 * states reset the chest, CanOpen shows loot categories, and CanClaim opens the chest and shows
 * the rewards. Button handlers call the manager and lock ButtonIsActive briefly, and OnClose
 * destroys the room and frees the texture.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Audio;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class GachaChestTab : ATab
    {
        [SerializeField]
        private GameObject _chestScenePrefab;
        [SerializeField]
        private List<GenericBindableWidget> _chests = new List<GenericBindableWidget>();

        /// <summary>
        /// Created on the first activation from _chestScenePrefab and kept across activations;
        /// OnClose destroys it and sets it to null, so the next activation builds a new one.
        /// </summary>
        private GachaChestRoomController _chestController;

        [SerializeField]
        private List<Transform> _rewardContainers = new List<Transform>();

        [SerializeField]
        private RawImage _rawImage;

        /// <summary>
        /// The texture the room camera draws into and the RawImage shows; this tab creates it and
        /// frees it through ReleaseRenderTexture.
        /// </summary>
        private RenderTexture _renderTexture;

        [SerializeField]
        private GachaChestChanceProgress _rarityBar;

        [SerializeField]
        private GenericItemWidget _rewardItemPrefabNoRarity;

        [SerializeField]
        private GenericItemWidget _rewardItemPrefab;

        /// <summary>
        /// Last reward widget whose name preview was toggled, so a click on another reward can hand
        /// its state over.
        /// </summary>
        private GenericItemWidget _previewedWidget;

        [Binding.Bindable]
        private string InfoDesc1
        {
            get
            {
                return ScriptLocalization.GachaChest_Desc;
            }
        }

        [Binding.Bindable]
        private string TimerText
        {
            get
            {
                return Game.State.GachaChestManager.TimeToNewFreeChest;
            }
        }

        [Binding.Bindable]
        private string GoldPriceForOpen
        {
            get
            {
                return Game.State.GachaChestManager.CostForOpenGachaChest.ToString();
            }
        }

        /// <summary>
        /// The attribute's ReturnType names GachaState because the property itself is typed only as
        /// Enum.
        /// </summary>
        [Binding.Bindable(ReturnType = typeof(GachaState))]
        private Enum CurrentGachaState
        {
            get
            {
                return Game.State.GachaChestManager.CurrentGachaState;
            }
        }

        /// <summary>
        /// Plain auto-property, so every change must be followed by
        /// RaisePropertyChanged("ButtonIsActive") to reach its bindings, as each click handler
        /// does.
        /// </summary>
        [Binding.Bindable]
        private bool ButtonIsActive { get; set; }

        protected override void ActivateCore(object data)
        {
            // Activation through backward history navigation does nothing: no room, texture,
            // subscription or refresh is set up on that path.
            if (!HistoryMovingForward) return;

            ButtonIsActive = true;

            // Init 3d Scene
            InitTableRoomRenderTexture();

            //Listen all updats in the tab
            Game.State.GachaChestManager.ListenGachaChestStateChanged(Lifetime, delegate ()
            {
                OnGachaChestStateChanged();
            });

            // The first refresh runs from WaitAndInit rather than inline, so that it can pass
            // isInit.
            CoroutineProvider.StartCoroutine(WaitAndInit());
        }

        /// <summary>
        /// Skips two frames, then refreshes with isInit true so that SetArrow places the arrow at
        /// once instead of animating it.
        /// </summary>
        private IEnumerator WaitAndInit()
        {
            yield return null;
            yield return null;
            OnGachaChestStateChanged(true);
        }

        /// <summary>
        /// isInit is true only from WaitAndInit; state-change callbacks use the default false, so
        /// the arrow animates. States not listed in the switch change only the chest row, the
        /// rarity bar and the final rebind.
        /// </summary>
        private void OnGachaChestStateChanged(bool isInit = false)
        {
            RefreshTopActiveChest();
            _rarityBar.Init(Game.State.GachaChestManager.ChansesForCurrentSpin);
            switch (Game.State.GachaChestManager.CurrentGachaState)
            {
                case GachaState.CanBuyForFree:
                case GachaState.CanBuyForGold:
                    ResetChest();
                    break;

                case GachaState.CanOpen:
                    OnBuyChest(isInit);
                    break;

                case GachaState.CanClaim:
                    OnOpenChest(isInit);
                    break;
            }

            // Rebinding after the state branch lets TimerText, GoldPriceForOpen, CurrentGachaState
            // and ButtonIsActive read the manager's current values.
            MakeBindReadyAndRebindAll();
        }

        private void InitTableRoomRenderTexture()
        {
            // Init chest room
            if (_chestController == null)
            {
                _chestController = Instantiate(_chestScenePrefab).GetComponent<GachaChestRoomController>();
                _chestController.transform.localScale = Vector3.one;
            }

            // Generate render texture
            ReleaseRenderTexture();
            // Sized to the RawImage rect with fractions truncated by the int cast, e.g. a 512.8 by
            // 300.4 rect gives a 512 by 300 texture, with a 24-bit depth buffer; a fresh one is
            // made on every forward activation after the old one is released.
            var rt = new RenderTexture(
                (int)_rawImage.rectTransform.rect.width,
                (int)_rawImage.rectTransform.rect.height,
                24,
                RenderTextureFormat.ARGB32
            );
            // Pointing the room camera at the texture and showing that texture in the RawImage is
            // what puts the 3D room inside the UI.
            _chestController.Camera.targetTexture = rt;
            _rawImage.texture = rt;
            _renderTexture = rt;
        }

        private void ReleaseRenderTexture()
        {
            if (_renderTexture == null) return;
            // Release frees the GPU memory and Destroy removes the object; the null check lets
            // this run safely when no texture was created.
            _renderTexture.Release();
            Destroy(_renderTexture);
            _renderTexture = null;
        }

        private void RefreshTopActiveChest()
        {
            // Zero-based index of the current chest, capped at 9. CurrentSpin 3 gives index 2, so
            // chest 2 is active, chests 0 to 2 are white and the rest gray. CurrentSpin 15 gives
            // 9. CurrentSpin 0 gives -1, leaving no chest active and all gray.
            var index = Mathf.Min(9, Game.State.GachaChestManager.CurrentSpin - 1);
            for (var i = 0; i < _chests.Count; i++)
            {
                // Both values are set while the widget's binding is unready and applied together
                // by the rebind that follows.
                _chests[i].MakeBindUnready();
                _chests[i].SetValue("IsActive", i == index);
                _chests[i].SetValue("Color", i <= index ? Color.white : Color.gray);
                _chests[i].MakeBindReadyAndRebindAll();
            }
        }

        private void OnBuyChest(bool isInit = false)
        {
            // force follows isInit, so the arrow jumps on the first refresh and animates on later
            // state changes.
            SetArrow(Game.State.GachaChestManager.CurrentLootRarity, isInit);

            // Category slots appear one at a time from the coroutine, while the room plays its buy
            // step for the same rarity.
            StartCoroutine(FillChestCategories());
            _chestController.BuyChect(Game.State.GachaChestManager.CurrentLootRarity);
        }

        private void OnOpenChest(bool isInit = false)
        {
            SetArrow(Game.State.GachaChestManager.CurrentLootRarity, isInit);

            _chestController.OpenChest();
            StartCoroutine(FillChestLoot());

            Audio.Play(AudioId.ChestOpen).SetPitch(0.7f);
        }

        private void ResetChest()
        {
            // Buyable states show no loot: the arrow goes idle, the room resets and every reward
            // slot is emptied.
            _rarityBar.SetArrowIdle();
            _chestController.ResetChest();
            ClearChestLoot();
        }

        private void SetArrow(ItemRarityKind rarity, bool force = false)
        {
            if (force)
            {
                _rarityBar.SetArrowPosition(rarity);
                return;
            }

            _rarityBar.AnimateArrow(2, rarity);
        }

        private void ClearChestLoot()
        {
            foreach (var container in _rewardContainers)
            {
                foreach (Transform view in container)
                {
                    // Destroy only takes effect at the end of the frame, so the view is hidden
                    // first to vanish at once; that deferral also lets children be destroyed while
                    // the container is being enumerated.
                    view.gameObject.SetActive(false);
                    Destroy(view.gameObject);
                }
            }
        }

        private IEnumerator FillChestCategories()
        {
            Audio.Play(AudioId.Gold).SetPitch(0.7f);
            ClearChestLoot();
            // Shows only as many slots as there are loot items before filling them.
            CheckEnabledContainersCount();

            foreach (var item in Game.State.GachaChestManager.CurrentLoot.Items)
            {
                // The item's position in the loot list picks its reward container, so it must be
                // below _rewardContainers.Count or the indexer throws.
                var index = Game.State.GachaChestManager.CurrentLoot.Items.IndexOf(item);
                InstatiateCategory(item, index);
                // Items appear 0.15 s apart, so four items finish about 0.45 s after the first.
                yield return new WaitForSeconds(0.15f);
            }
        }

        private void InstatiateCategory(InventoryItem item, int index)
        {
            // Category slots always use the widget without rarity.
            var prefab = _rewardItemPrefabNoRarity;
            var chance = Instantiate(prefab, _rewardContainers[index], false);
            chance.Init(item, false);
            chance.gameObject.SetActive(true);
            chance.MakeBindReadyAndRebindAll();
        }

        private IEnumerator FillChestLoot()
        {
            // No ClearChestLoot here; InstatiateItem empties each slot just before filling it,
            // replacing any category widget left from the CanOpen state.
            CheckEnabledContainersCount();

            foreach (var item in Game.State.GachaChestManager.CurrentLoot.Items)
            {
                var index = Game.State.GachaChestManager.CurrentLoot.Items.IndexOf(item);
                InstatiateItem(item, index);
                // Pitch rises with the slot: 1.0, 1.1 and 1.2 for the first three items.
                Audio.Play(AudioId.Gold).SetPitch(1f + index * 0.1f);
                yield return new WaitForSeconds(0.15f);
            }
        }

        private void CheckEnabledContainersCount()
        {
            for (int i = 0; i < _rewardContainers.Count; i++)
            {
                // E.g. with five containers and three items, containers 0 to 2 are active and 3
                // and 4 are hidden.
                _rewardContainers[i].gameObject.SetActive(i < Game.State.GachaChestManager.CurrentLoot.Items.Count);
            }
        }

        private void InstatiateItem(InventoryItem item, int index)
        {
            // Clear before fill
            foreach (Transform view in _rewardContainers[index])
            {
                view.gameObject.SetActive(false);
                Destroy(view.gameObject);
            }

            // Instatiate new
            var prefab = Game.State.GachaChestManager.IsOpened ? _rewardItemPrefab : _rewardItemPrefabNoRarity;
            var reward = Instantiate(prefab, _rewardContainers[index], false);
            reward.Init(item, false);
            // The click first copies this reward's current preview state to the previously
            // previewed widget, then flips this one. If A is open and B is clicked, A gets B's
            // closed state and B opens. Clicking A again leaves A unchanged by the copy and then
            // closes it.
            reward.Click += delegate
            {
                if (_previewedWidget != null)
                {
                    _previewedWidget.IsNamePreviewOpened = reward.IsNamePreviewOpened;
                }
                reward.IsNamePreviewOpened = !reward.IsNamePreviewOpened;
                _previewedWidget = reward;
            };
            reward.gameObject.SetActive(true);
            reward.MakeBindReadyAndRebindAll();
        }

        public void OnFreeButtonClick()
        {
            Game.State.GachaChestManager.BuyGachaChest();
            // ButtonIsActive turns false right after the request and back to true 1 s later on the
            // Timeline, so a quick second click cannot send another purchase.
            ButtonIsActive = false;
            RaisePropertyChanged("ButtonIsActive");
            Timeline.AddAction(new Action(delegate
            {
                ButtonIsActive = true;
                RaisePropertyChanged("ButtonIsActive");
            }), 1f, float.NaN);
        }

        public void OnBuyButtonClick()
        {
            // Calls the same BuyGachaChest as OnFreeButtonClick, with the same 1 s lock.
            Game.State.GachaChestManager.BuyGachaChest();
            ButtonIsActive = false;
            RaisePropertyChanged("ButtonIsActive");
            Timeline.AddAction(new Action(delegate
            {
                ButtonIsActive = true;
                RaisePropertyChanged("ButtonIsActive");
            }), 1f, float.NaN);
        }

        public void OnOpenButtonClick()
        {
            // Same 1 s lock pattern, wrapped around OpenGachaChest.
            Game.State.GachaChestManager.OpenGachaChest();
            ButtonIsActive = false;
            RaisePropertyChanged("ButtonIsActive");
            Timeline.AddAction(new Action(delegate
            {
                ButtonIsActive = true;
                RaisePropertyChanged("ButtonIsActive");
            }), 1f, float.NaN);
        }

        public void OnClaimButtonClick()
        {
            // The room plays its claim step first; the manager's ClaimGachaChest runs 1 s later,
            // and ButtonIsActive returns to true only at 2 s, after the claim.
            _chestController.ClaimChest();
            ButtonIsActive = false;
            RaisePropertyChanged("ButtonIsActive");
            Timeline.AddAction(new Action(delegate
            {
                Game.State.GachaChestManager.ClaimGachaChest();
            }), 1f, float.NaN);
            Timeline.AddAction(new Action(delegate
            {
                ButtonIsActive = true;
                RaisePropertyChanged("ButtonIsActive");
            }), 2f, float.NaN);
        }

        protected override void OnClose()
        {
            // Destroying the room and freeing the texture here means the next forward activation
            // creates both again in InitTableRoomRenderTexture.
            if (_chestController != null)
                Destroy(_chestController.gameObject);

            _chestController = null;
            ReleaseRenderTexture();
        }
    }
}
