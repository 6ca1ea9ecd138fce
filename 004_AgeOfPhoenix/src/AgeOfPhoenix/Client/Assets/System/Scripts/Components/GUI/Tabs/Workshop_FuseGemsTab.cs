using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// Workshop tab for fusing gems: the gems held four or more times below the highest fusable
    /// rarity, the chosen gem's fuse time and price in silver or gold, and the gem in the fuse
    /// queue with its timer and a cancel that asks first.
    /// </summary>
    public class Workshop_FuseGemsTab : AnItemsTab
    {
        /// <summary>
        /// Gems taken by one fuse.
        /// </summary>
        private const ulong GemsPerFuse = 4;

        [SerializeField]
        protected GenericItemWidget _gemPrefab;
        [SerializeField]
        protected TimerWidget _fuseTimer;

        private InventoryItem _selectedGem;

        [Bindable]
        protected bool HaveGemsToFuse { get; set; }

        [Bindable]
        protected bool IsFusing
        {
            get { return !string.IsNullOrEmpty(Game.State.GemFuseQueue.GemInFuse); }
        }

        [Bindable]
        protected bool HasSelectedGem
        {
            get { return _selectedGem != null; }
        }

        [Bindable]
        protected string SelectedGemName
        {
            get { return _selectedGem == null ? string.Empty : _selectedGem.GetLocalizedName(); }
        }

        [Bindable]
        protected AsyncSprite SelectedGemIcon
        {
            get { return _selectedGem == null ? null : IconPreloader.LoadIcon(_selectedGem); }
        }

        [Bindable]
        protected string FuseTime
        {
            get { return SelectedLevel == null ? string.Empty : SelectedLevel.FuseTime.ToTimeString(); }
        }

        [Bindable]
        protected string FuseSilverCost
        {
            get { return SelectedLevel == null ? string.Empty : SelectedLevel.FusePriceInSilver.ToCommaString(); }
        }

        [Bindable]
        protected string FuseGoldCost
        {
            get { return SelectedLevel == null ? string.Empty : SelectedLevel.FusePriceInGold.ToCommaString(); }
        }

        [Bindable]
        protected bool SilverIsEnough
        {
            get { return SelectedLevel != null && SelectedLevel.FusePriceInSilver <= Game.State.Inventory.GetResource(ResourceType.Silver); }
        }

        /// <summary>
        /// One fuse at a time: the queue must be empty.
        /// </summary>
        [Bindable]
        protected bool CanFuse
        {
            get { return SelectedLevel != null && !IsFusing && SilverIsEnough; }
        }

        [Bindable]
        protected bool CanFuseForGold
        {
            get { return SelectedLevel != null && !IsFusing; }
        }

        /// <summary>
        /// The level entry of the chosen gem, which holds what fusing it costs.
        /// </summary>
        private GemLevelDescriptor SelectedLevel
        {
            get
            {
                if (_selectedGem == null)
                {
                    return null;
                }
                return Game.Data.GetGemDescriptor(_selectedGem.CroppedId).Levels.Find(g => g.GemId == _selectedGem.Itemid);
            }
        }

        public override void Open()
        {
            OpenWindow(Game.State.City.GetCellId(BuildingType.Workshop));
        }

        protected override void ActivateCore(object data)
        {
            Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);
            Game.State.GemFuseQueue.ListenQueueChanged(Lifetime, OnQueueChanged);

            SetupTimer();
            Renew();
        }

        /// <summary>
        /// Highest rarity first, then larger stacks. The chosen gem stays chosen while it can
        /// still be fused.
        /// </summary>
        protected void Renew()
        {
            var maxRarity = (ItemRarityKind)Game.State.BoostsBag.GetCurrentValue(BoostKind.GemMaxFuseRarityValue);
            var gems = Game.State.Inventory.GetGems()
                .Where(g => g.Rarity < maxRarity && g.Count >= GemsPerFuse)
                .OrderByDescending(g => g.Rarity).ThenByDescending(g => g.Count).ThenBy(g => g.CroppedId)
                .ToList();
            HaveGemsToFuse = gems.Count != 0;

            if (_selectedGem != null)
            {
                _selectedGem = gems.Find(g => g.Itemid == _selectedGem.Itemid);
            }

            RefillItems(_gemPrefab, gems, SetupItem);

            MakeBindReadyAndRebindAll();
        }

        protected virtual void SetupItem(GenericItemWidget widget, InventoryItem gem)
        {
            widget.Init(gem, false);
            widget.Click += () => SelectGem(gem);
        }

        public void SelectGem(InventoryItem gem)
        {
            _selectedGem = gem;
            RebindAll();
        }

        public void Fuse()
        {
            if (!CanFuse)
            {
                return;
            }
            OnAnswer(Game.Rpc.FuseGems(new GemId { Id = _selectedGem.Itemid }));
        }

        public void FuseForGold()
        {
            if (!CanFuseForGold)
            {
                return;
            }
            OnAnswer(Game.Rpc.FuseForGold(new GemId { Id = _selectedGem.Itemid }));
        }

        public void CancelFuse()
        {
            if (!IsFusing)
            {
                return;
            }

            Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
            {
                Content = ScriptLocalization.CancelFuseTimerConfirm,
                AcceptEvent = () => OnAnswer(Game.Rpc.CancelFuse(MelteLio.StrategyX.Common.Api.Void.Instance))
            });
        }

        /// <summary>
        /// Only changes that touch a gem rebuild the list.
        /// </summary>
        private void OnInventoryChanged(InventoryItems items)
        {
            if (items.Items.Any(x => x.Kind == ItemKind.Gem))
            {
                Renew();
            }
        }

        private void OnQueueChanged()
        {
            SetupTimer();
            RebindAll();
        }

        private void SetupTimer()
        {
            if (IsFusing && Game.State.GemFuseQueue.TimerId != null && _fuseTimer != null)
            {
                _fuseTimer.Initialize(Game.State.GemFuseQueue.TimerId);
            }
        }

        /// <summary>
        /// A refusal is shown as an error; the queue and the gems change through the server's
        /// notifications.
        /// </summary>
        private void OnAnswer(IUnityTask<BoolAck> task)
        {
            task.Then(ack =>
            {
                if (!ack.Result)
                {
                    Game.UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
        }
    }
}
