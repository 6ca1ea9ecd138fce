/*
 * Decides whether the town's top panel shows a flag for the recommended quest, and tells
 * subscribers through a signal when that choice changes. ValidateQuestFlag is the single entry
 * point: from the shown state it hides the flag once the quest is gone, a UI controller is active,
 * or the quest is no longer valid. From the hidden state it re-arms a per-cycle lifetime that owns
 * a show-after-delay coroutine and a state listener for the quest's trigger. Each listener calls
 * ValidateQuestFlag again, so the flag is re-checked whenever the city, research or army state
 * changes.
 */
using System;
using System.Collections;
using System.Linq;
using Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class TownTopQuestFlag
    {
        /// <summary>
        /// Fired whenever _showQuestFlag changes through ValidateQuestFlag or the delay coroutine;
        /// it is created on the owner lifetime, so it lives as long as this object.
        /// </summary>
        private readonly Signal                     _onChanged;
        private readonly Lifetime                   _lifetime;
        private readonly TownTopUIPanel             _townTopUIPanel;
        /// <summary>
        /// One arming cycle: it owns the delay coroutine and the trigger listener, and terminating
        /// it stops both. Null when no cycle is armed.
        /// </summary>
        private          LifetimeDefinition         _questFlagLifetime;

        /// <summary>
        /// Starts true, so the first ValidateQuestFlag takes the shown branch and can hide and fire
        /// before any cycle is armed.
        /// </summary>
        private bool _showQuestFlag = true;
        public bool ShowQuestFlag {
            get { return _showQuestFlag; }
        }

        public TownTopQuestFlag(Lifetime lifetime, TownTopUIPanel townTopUIPanel) {
            _lifetime       = lifetime;
            _townTopUIPanel = townTopUIPanel;
            _onChanged      = new Signal(lifetime);
        }

        public void SubscribeOnChanged(Lifetime lifetime, Action listener) {
            _onChanged.Subscribe(lifetime, listener);
        }
        
        public void ValidateQuestFlag() {
            var quest = Game.State.Quests.RecommendedQuest;
            bool isActiveController = UI.Manager.HasActiveController;

            // While shown, a still-valid quest leaves everything as is; only a failed check ends
            // the cycle and fires.
            if (_showQuestFlag) {
                if (quest == null || isActiveController || !IsValidQuest(quest)) {
                    TerminateQuestFlagLifetime();
                    _showQuestFlag = false;
                    _onChanged.Fire();
                }
                return;
            }

            // IsValidQuest returns false for a null quest, so a missing quest falls to the else
            // branch and only ends any armed cycle.
            var isValidQuest = IsValidQuest(quest);
            if (isValidQuest && !isActiveController) {
                // Ending the old cycle first means each call from a listener restarts the 3 s
                // delay and replaces the listener instead of stacking another.
                TerminateQuestFlagLifetime();
                _questFlagLifetime = Lifetimes.Define(_lifetime);
                
                // StartCoroutine needs an active panel, so an inactive panel gets a lifetime with
                // no coroutine and no listener, and the flag stays hidden until the next call.
                if (_townTopUIPanel.isActiveAndEnabled) {
                    var coroutine = _townTopUIPanel.StartCoroutine(DelayShowQuestFlag());

                    switch (quest.TriggerAction) {
                        case QuestTrigger.BuildTrigger:
                            Game.State.City.ListenCityCellChange(_questFlagLifetime.Lifetime, (a, b) => ValidateQuestFlag());
                            break;
                        case QuestTrigger.ResearchTrigger:
                            Game.State.ResearchLab.ListenResearchesChange(_questFlagLifetime.Lifetime, a => ValidateQuestFlag());
                            break;
                        case QuestTrigger.TrainTrigger:
                            Game.State.UserArmy.ListenArmyChange(_questFlagLifetime.Lifetime, a => ValidateQuestFlag());
                            break;
                    }

                    // Ties the coroutine to the cycle, so HideFlag or any later re-arm stops a
                    // pending show or hide.
                    _questFlagLifetime.Lifetime.AddAction(() => _townTopUIPanel.StopCoroutine(coroutine));
                }
            }
            else
                TerminateQuestFlagLifetime();
        }
        
        /// <summary>
        /// Unlike ValidateQuestFlag, this does not fire _onChanged, so subscribers see the new
        /// value only when they next read ShowQuestFlag.
        /// </summary>
        public void HideFlag() {
            TerminateQuestFlagLifetime();
            _showQuestFlag = false;
        }
        
        private void TerminateQuestFlagLifetime() {
            if (_questFlagLifetime != null) {
                _questFlagLifetime.Terminate();
                _questFlagLifetime = null;
            }
        }
        
        /// <summary>
        /// Shows the flag 3 s after arming and hides it 15 s later, firing on each change. The
        /// cycle lifetime is left alive, so its listener can still re-arm the flag.
        /// </summary>
        private IEnumerator DelayShowQuestFlag() {
            yield return new WaitForSeconds(3);
            _showQuestFlag = true;
            _onChanged.Fire();
            yield return new WaitForSeconds(15);
            _showQuestFlag = false;
            _onChanged.Fire();
        }
        
        /// <summary>
        /// True when the quest's trigger action is not already under way. A null quest, a null
        /// TriggerBuilding, an empty TriggerUnitId or any other trigger action gives false.
        /// </summary>
        private bool IsValidQuest(QuestDescriptor quest) {
            var res = false;
            if (quest != null) {
                switch (quest.TriggerAction) {
                    case QuestTrigger.BuildTrigger:
                        var building = quest.TriggerBuilding;
                        if (building != null) {
                            var buildingCells = Game.State.City.GetAllBuildings();
                            var result = buildingCells.Find(b => 
                                b.State == BuildingCellState.Normal && b.Building.BuildingType == building.BuildingType &&
                                (b.Building.Level + 1) == building.Level);
                            // Valid only when no Normal-state building of that type sits one level
                            // below the target. For a target level 3, a Normal level-2 building of
                            // the same type makes the quest invalid.
                            res = result == null;
                        }
                        break;
                    case QuestTrigger.ResearchTrigger:
                        var curResearch  = Game.State.ResearchLab.ActiveResearch;
                        var techForQuest = quest.TriggerTech;
                        if (curResearch != null && techForQuest != null && curResearch.Research != null &&
                            curResearch.State == ResearchState.ResearchUpgrading) {
                            var sameBuilding = techForQuest.ResearchId == curResearch.Research.ResearchId;
                            var curLevel     = techForQuest.Level == (curResearch.Research.Level + 1);
                            // Invalid only when the lab is upgrading the same research to exactly
                            // the quest level. For a quest level 4, an active upgrade of that
                            // research at level 3 gives false.
                            res = !sameBuilding || !curLevel;
                        } else {
                            res = true;
                        }
                        break;
                    case QuestTrigger.TrainTrigger:
                        if (!string.IsNullOrEmpty(quest.TriggerUnitId)) {
                            var kind = new ItemId(quest.TriggerUnitId).Kind.ToCombatUnitKind();
                            var queue = Game.State.UserArmy.Training;
                            if (queue != null && queue.Count != 0) {
                                // A null entry or an entry with no unit type skips the scan and
                                // counts as valid.
                                if (queue.All(l => l != null && l.CombatUnitType != null)) {
                                    var isTrainUnit = false;
                                    foreach (var unit in queue) {
                                        // One queue entry of the same kind must alone reach
                                        // TriggerCount; amounts spread over several entries are
                                        // not summed.
                                        if (unit.CombatUnitType.Kind == kind && unit.Amount >= quest.TriggerCount) {
                                            isTrainUnit = true;
                                            break;
                                        }
                                    }
                                    res = !isTrainUnit;
                                } else {
                                    res = true;
                                }
                            } else {
                                res = true;
                            }
                        }
                        break;
                }
            }

            return res;
        }
    }
}
