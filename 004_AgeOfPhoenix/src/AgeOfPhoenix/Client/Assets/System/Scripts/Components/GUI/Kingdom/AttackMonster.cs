/*
 * Drives the panel for attacking a monster on a kingdom map cell, exposing bindable energy costs,
 * hit counts, the streak bonus and march time to the UI. Init stores the location and lifetime,
 * subscribes to hero and inventory changes, computes the per-hit energy cost from the cell's
 * monster kind and level, and requests the cell info. UpdateState fetches that info asynchronously
 * and rebinds every property once it arrives. The two attack methods check energy first, then
 * disable their own button until the server answers, and re-enable it only on failure.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class AttackMonster : APropertyBindableBehaviour, IMapObjectContent
    {
        /// <summary>
        /// Target cell; set in Init and used for the cost lookup, the info request, march time and
        /// the attack calls.
        /// </summary>
        private KingdomLocation _location;
        /// <summary>
        /// Cell info from the latest asynchronous request; stays null until the first answer, and
        /// the bonus properties treat null as "no bonus".
        /// </summary>
        private KingdomCellInfo _cellInfo;
        private SpeedContainer _speedContainer;
        private Lifetime _lifetime;

        [Bindable]
        public bool HaveBonuses
        {
            get
            {
                // A bonus needs both a current streak and a nonzero remaining streak duration.
                return _cellInfo != null && _cellInfo.CurrentStreak != null && SustainedAttackDuration != 0;
            }
        }

        [Bindable]
        public string BonusValue
        {
            get
            {
                // The streak amount is scaled by 0.15 before formatting, so an amount of 4 is
                // passed to ToPersentString as 0.6.
                return HaveBonuses ? ((float)(_cellInfo.CurrentStreak.CurrentAmount * 0.15)).ToPersentString() : string.Empty;
            }
        }

        [Bindable]
        public string BonusTime
        {
            get
            {
                return HaveBonuses ? TimeSpan.FromTicks((long)SustainedAttackDuration).ToTimerStr(true) : string.Empty;
            }
        }

        [Bindable]
        public string OneHitEnergyText
        {
            get
            {
                return OneHitEnergy.ToString();
            }
        }

        [Bindable]
        public long OneHitEnergy { get; private set; }

        [Bindable]
        public long EnchancedHitCount
        {
            get
            {
                if (OneHitEnergy == 0)
                {
                    return 0;
                }
                // Spends all available energy on whole hits, but never fewer than two: with 50
                // energy and a cost of 10 this gives 5, while with 15 energy it still gives 2,
                // which costs 20 and makes CanEnchancedHit false.
                return Math.Max(2, (long)(Game.State.Inventory.Energy.Count / (ulong)OneHitEnergy));
            }
        }

        [Bindable]
        public string EnchancedHitCountText
        {
            get
            {
                return EnchancedHitCount.ToString();
            }
        }

        [Bindable]
        public string EnchanceHitEnergyText
        {
            get
            {
                return (EnchancedHitCount * OneHitEnergy).ToCommaString();
            }
        }

        ulong SustainedAttackDuration
        {
            get
            {
                // Remaining streak time in ticks, found by subtracting the current time source
                // ticks from the streak's expiration time; 0 when there is no info or no streak.
                return (ulong)(_cellInfo == null || _cellInfo.CurrentStreak == null ? 0 : (long)_cellInfo.CurrentStreak.AttackExpirationTime - Game.TimeSource.Now.Ticks);
            }
        }

        [Bindable]
        public string MarchTime
        {
            get
            {
                // Travel time from the user's own location to this cell, using the hero speed
                // taken in Init.
                return _speedContainer.TimeRequired(Game.State.MapManager.Context.User.Location, _location).ToTimeString(false);
            }
        }

        [Bindable]
        public bool CanOneHit
        {
            get
            {
                return OneHitEnergy <= (long)Game.State.Inventory.Energy.Count;
            }
        }

        [Bindable]
        public bool CanEnchancedHit
        {
            get
            {
                return EnchancedHitCount*OneHitEnergy <= (long)Game.State.Inventory.Energy.Count;
            }
        }

        private bool _enableOneHit;
        [Bindable]
        public bool EnableOneHit
        {
            get
            {
                return _enableOneHit;
            }
            set
            {
                // Raises a change only on a real change, so rebinding runs only when the
                // pending-request state actually flips.
                if (_enableOneHit != value)
                {
                    _enableOneHit = value;
                    RaisePropertyChanged("EnableOneHit");
                }
            }
        }
        private bool _enableEnchanceHit;
        [Bindable]
        public bool EnableEnchanceHit
        {
            get
            {
                return _enableEnchanceHit;
            }
            set
            {
                if (_enableEnchanceHit != value)
                {
                    _enableEnchanceHit = value;
                    RaisePropertyChanged("EnableEnchanceHit");
                }
            }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            _lifetime = lifetime;
            gameObject.SetActive(true);
            _location = location;
            Game.State.Hero.ListenHeroChange(lifetime, OnHeroChanged);
            Game.State.Inventory.OnListenInventoryChanged(lifetime, OnInventoryChanged);
            // Backing fields are set directly without change events, because
            // MakeBindReadyAndRebindAll below refreshes every binding anyway.
            _enableOneHit = true;
            _enableEnchanceHit = true;
            _speedContainer = SpeedContainer.GetHeroMovingSpeed(Game.State.BoostsBag, Data);
            // Expects the grid to hold a cell at this location; its monster kind and level decide
            // the energy cost of one hit.
            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location).Data;
            OneHitEnergy = Game.State.BoostsBag.GetHeroEnergyCost(Data, cell.MonsterKindId, cell.ObjectLevel);
            UpdateState();

            MakeBindReadyAndRebindAll();
        }

        private void OnInventoryChanged(InventoryItems items)
        {
        }
        private void OnHeroChanged(HeroInfo hero)
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // The request is tied to the panel lifetime, and the callback replaces the cached info
            // and rebinds all properties so the bonus values pick it up.
            Game.State.MapManager.Context.CurrentKingdom.Info.Request(_lifetime, _location, info =>
            {
                _cellInfo = info;
                RebindAll();
            });
        }
        /// <summary>
        /// Returns true when there is enough energy for the chosen hit; otherwise opens the
        /// remaining-energy popup with the amount the hit would need and returns false.
        /// </summary>
        private bool CheckHit(bool enchanced)
        {
            if (enchanced)
            {
                if (CanEnchancedHit)
                {
                    return true;
                }
                UI.OpenPopup(PopupId.RemainEnergyPopUp, EnchancedHitCount * OneHitEnergy);
            }
            else
            {
                if (CanOneHit)
                {
                    return true;
                }
                UI.OpenPopup(PopupId.RemainEnergyPopUp, OneHitEnergy);
            }
            return false;
        }
        public void OneHitAttack()
        {
            if (CheckHit(false))
            {
                // Disabling the button before sending stops repeated requests while the server
                // answer is pending.
                EnableOneHit = false;
                Game.State.MapManager.Context.UserMarches.AttackMonster(_location, HeroAttackType.UsualAttack).Then(serverAnswer =>
                {
                    if (serverAnswer.Result)
                    {
                        // Unity's overloaded equality makes this false once the component has been
                        // destroyed, so the UI is closed only while the panel still exists.
                        if (this != null)
                        {
                            UI.Manager.CloseAll();
                        }
                    }
                    else
                    {
                        UI.Manager.ShowError(serverAnswer.ErrorMessageId);
                        // Only a failed request re-enables the button; after success the UI is
                        // closed instead.
                        EnableOneHit = true;
                    }
                });
            }
        }

        public void EnchancedHitAttack()
        {
            if (CheckHit(true))
            {
                // Same flow as OneHitAttack, but it sends a serial attack and uses the enhanced
                // energy check.
                EnableEnchanceHit = false;
                Game.State.MapManager.Context.UserMarches.AttackMonster(_location, HeroAttackType.SerialAttack).Then(serverAnswer =>
                {
                    if (serverAnswer.Result)
                    {
                        if (this != null)
                        {
                            UI.Manager.CloseAll();
                        }
                    }
                    else
                    {
                        UI.Manager.ShowError(serverAnswer.ErrorMessageId);
                        EnableEnchanceHit = true;
                    }
                });
            }
        }
    }
}
