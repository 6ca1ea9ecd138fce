/*
 * Base for campaign tutorial steps that follow one campaign act. It keeps the latest act state
 * pushed through OnActUpdated and OnQuestUpdated, decides completion from it, and offers helpers
 * that point the tutorial arrow at buttons, city buildings and tab items. Button searches run as
 * coroutines held in _coroutine, and a new search stops the old one first. Destroy stops that
 * coroutine, disposes the step and drops the act and tab references.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using DG.Tweening.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;



namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public abstract class CampaignTutorialStep : TutorialStep
    {
        /// <summary>
        /// Null until an act is supplied. While it is null, IsComplete reports false and
        /// OnQuestUpdated ignores quests.
        /// </summary>
        protected CampaignActState _act;

        /// <summary>
        /// When set, FindFreeButton searches only inside this tab instead of the whole scene.
        /// </summary>
        protected Transform _currentTab;

        public CampaignTutorialStep(Lifetime lifetime) : base(lifetime)
        {
        }

        public CampaignActState Act
        {
            get { return this._act; }
        }


        public override bool IsComplete
        {
            get
            { 
                if (this._act == null) return false;          

                // Done when the act is Completed, or when it is a loot-claim act that has no quest
                // left Started. && binds tighter than ||, so the quest check applies only to the
                // loot-claim kind.
                return this._act.Status == CampaignItemStatus.CI_Completed ||
                       this._act.Descriptor.ActKind == (int)CampaignActKindEnum.ActClaimLoot  &&
                       !this._act.ActiveQuests.Any(q => q.Status == CampaignItemStatus.CI_Started);
            }
        }

        /// <summary>
        /// Always true, so the step counts as running for its whole lifetime.
        /// </summary>
        public override bool InProgress
        {
            get { return true; }
        }

        /// <summary>
        /// Replaces the whole act state; nothing from the previous state is merged.
        /// </summary>
        public virtual void OnActUpdated(CampaignActState act)
        {
            this._act = act;
        }

        public virtual void OnQuestUpdated(CampaignQuestState quest)
        {
            if (this == null || quest == null || this._act == null) return;

            // Matches on quest id text and swaps in the new state. A quest not in ActiveQuests is
            // ignored, not added.
            var index = this._act.ActiveQuests.FindIndex(q => q.QuestId.Id == quest.QuestId.Id);
            if (index >= 0) this._act.ActiveQuests[index] = quest;
        }

        public virtual void Init()
        {
        }

        public virtual void CheckProgress()
        {
        }

        protected void FindButtonInCoroutine(Transform targetTransform, Transform targetContainer, TutorialAnchorKind anchorKind, ArrowDirection dir = ArrowDirection.ToUp,
            bool autorotate = false)
        {
            // Stops the earlier search before the handle in _coroutine is overwritten.
            StopMyCoroutine();
            this._coroutine = Game.CoroutineProvider.StartCoroutine(utils.WaitForTrue(() =>
            {
                // The search counts as done once TryFindButton returns true.
                return utils.TryFindButton(targetTransform, targetContainer, anchorKind, dir, autorotate);
            }, null));
        }

        public void FindCampaignButton()
        {
            FindButtonInCoroutine(null, null, TutorialAnchorKind.ButtonQuests, ArrowDirection.ToUp);
        }

        protected void ShowBuilding(BuildingType type, DOGetter<bool> action = null)
        {
            // Optional guard: when it is given and returns false, nothing is focused.
            if (action != null && !action()) return;

            var cell = Game.State.City.GetCellIdOfMaxLevelBuilding(type);
            city.SetFocusToBuilding(cell.Id, () =>
            {
                // After the camera move, the guard is checked again only while a UI controller is
                // active.
                if (Game.UI.Manager.HasActiveController && action != null && !action()) return;


                arrow.Show(city.GetPlaceById(cell.Id), null, ArrowDirection.ToDown, true);
            });
        }

        protected void FindFreeButton()
        {


            Transform button = null;
            StopMyCoroutine();
            if (this._currentTab == null)
            {


                this._coroutine = Game.CoroutineProvider.StartCoroutine(utils.WaitForTrue(() =>
                {
                    button = utils.FindButtonInScene(TutorialAnchorKind.ButtonBoostFree);
                    // Returning false keeps the scene search going until the free-boost button
                    // exists.
                    if (button == null) return false;

                    arrow.Show(button, _currentTab, Game.IsPCVersion ? ArrowDirection.ToUp : 0, false);
                    return true;

                }, null));
            }
            else
            {
                FindButtonInCoroutine(this._currentTab, null, TutorialAnchorKind.ButtonBoostFree, ArrowDirection.ToUp);
            }

        }


        protected bool SetArrowToTabItemTarget(AnItemsTab tab, object value)
        {
            // Returns whether the arrow was placed. The tab's ScrollRect is passed to Show along
            // with the target.
            var target = FindTabItemTarget(tab, value);
            if (target != null)
            {
                arrow.Show(target.transform, tab.GetComponentInChildren<ScrollRect>().transform, ArrowDirection.ToUp, true);
                return true;
            }
            return false;
        }

        protected Transform FindTabItemTarget(AnItemsTab tab, object value)
        {
            var targets = tab.GetComponentsInChildren(typeof(ITutorialValueObject));
            // Equals on a boxed value also compares types, so a BuildingType value does not match
            // an int with the same number.
            var target = targets.ToList().Find(t => ((ITutorialValueObject)t).GetTutorialValue().Equals(value));
            return target != null ? target.transform : null;
        }

        /// <summary>
        /// Returns the buildings the act and its Active quests still require. Those already present
        /// at the required level or higher are removed.
        /// </summary>
        protected List<BuildingWithLevel> GetTargetsBuildBuildings()
        {
            var buildings = new List<BuildingWithLevel>();

            if (this._act.Descriptor.Building != null)
            {
                buildings.Add(this._act.Descriptor.Building);
            }

            // Only Started quests add targets. The act's own building is added whatever its
            // status.
            foreach (var quest in this._act.ActiveQuests)
            {
                if (quest.Status != CampaignItemStatus.CI_Started) continue;
                if (quest.Descriptor.Building != null)
                {
                    buildings.Add(quest.Descriptor.Building);
                }
            }

            // Runs backwards so RemoveAt does not shift entries still to be checked. Example:
            // targets Mine 3 and Farm 2 with a level-4 Mine in the city leave only Farm 2.
            for (var i = buildings.Count - 1; i >= 0; i--)
            {
                var build = buildings[i];
                // A building at the required level or higher removes the target.
                var present = Game.State.City.GetAllStateBuildingsByType(build.BuildingType).Where(b => b.Level >= build.Level).ToList();
                if (present.Count > 0)
                {
                    buildings.RemoveAt(i);
                }
            }

            return buildings;
        }

        protected virtual void ProcessConstructionTab(ConstructionTab tab, BuildingType building)
        {
          this.ProcessConstructionTab(tab, new List<BuildingType>(){building});  
        }

        protected virtual void ProcessConstructionTab(ConstructionTab tab, List<BuildingType> buildings, BuildingType hightLightTarget = 0)
        {
            var items = new List<BuildTabItem>();
            // Passing true includes inactive items, so items hidden by an earlier call can be
            // shown again.
            tab.ItemsContainer.GetComponentsInChildren(true, items);

            // Items for listed buildings are set active and all others inactive.
            items.ForEach(b => { b.SetItemActive(buildings.Contains((BuildingType)b.GetTutorialValue()));});
            // A hightLightTarget of 0 points at the first listed building; otherwise the arrow
            // goes to that exact building. First throws if nothing matches.
            var target = items.First(b=>
                {
                    if (hightLightTarget == 0)
                    {
                        return buildings.Contains((BuildingType)b.GetTutorialValue());
                    }
                    else
                    {
                        return (int)b.GetTutorialValue() == (int)hightLightTarget;
                    }
                }
            );

            arrow.Show(target.transform, tab.ItemsContainer.parent, ArrowDirection.ToUp, false);
        }

        protected virtual void ProcessGeneralInfoTab(GeneralInfoTab tab, BuildingType building)
        {
            this.ProcessGeneralInfoTab(tab, new List<BuildingType>(){building});
        }

        protected virtual void ProcessGeneralInfoTab(GeneralInfoTab tab, List<BuildingType> buildings)
        {
            // An upgrading window always gets the upgrade button. The build button is sought only
            // when the tab's building is listed.
            var anchorKind = tab.WindowState == WindowState.Upgrading ? TutorialAnchorKind.ButtonUpgrade : TutorialAnchorKind.ButtonBuild;
            if (anchorKind == TutorialAnchorKind.ButtonBuild)
            {
                if (!buildings.Contains((BuildingType)tab.GetTutorialValue())) return;
            }
            // A single direct attempt, not a coroutine: if the button is not there yet, no arrow
            // appears.
            utils.TryFindButton(tab.transform, null, anchorKind, ArrowDirection.ToUp);
        }

        public void Destroy()
        {
            // The coroutine is stopped before Dispose, and the references are cleared afterwards,
            // so a later IsComplete sees a null act.
            this.StopMyCoroutine();
            this.Dispose();

            this._act = null;
            this._currentTab = null;
        }


    }
}
