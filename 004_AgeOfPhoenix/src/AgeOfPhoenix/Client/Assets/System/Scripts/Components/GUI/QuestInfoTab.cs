/*
 * Shows the details of one quest. Open stores the quest and its claim flag, rebuilds the reward
 * widgets from the quest's loot container, and then rebinds. The bound icon, name, description and
 * claim flag all read from that stored quest. While the tab is active, it listens for
 * quest-complete events and rebinds when the completed set includes this quest. StartQuest hands
 * the quest to the tutorial manager, switching to the city state first if needed. ClaimQuest sends
 * a claim request and, on success, updates quest state and goes back.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using MelteLio.StrategyX.Common.Api;
using System.Linq;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class QuestInfoTab : ATab
    {
        [GroupAttribute("Templates")]
        [SerializeField]
        public string TemplateBuildNameKey;

        [SerializeField]
        public string TemplateBuildDescKey;

        [SerializeField]
        public string TemplateUpgradeNameKey;

        [SerializeField]
        public string TemplateUpgradeDescKey;

        [SerializeField]
        public string TemplateTrainNameKey;

        [SerializeField]
        public string TemplateTrainDescKey;

        [SerializeField]
        public string TemplateResearchNameKey;

        [SerializeField]
        public string TemplateResearchDescKey;

        [SerializeField]
        private Transform _lootContent;

        [SerializeField]
        private GenericItemWidget _lootItem_Prefab;

        /// <summary>
        /// Set only by Open; the bindable getters below dereference it, so Open must run before any
        /// binding reads them.
        /// </summary>
        private QuestDescriptor _questDescriptor;

        private bool _canClaim;

        [Binding.Bindable]
        private AsyncSprite Icon
        {
            get { return IconPreloader.LoadIcon(_questDescriptor); }
        }

        [Binding.Bindable]
        private string Name
        {
            get { return _questDescriptor.GetLocalizedName(); }
        }

        [Binding.Bindable]
        private string Description
        {
            get
            {
                return _questDescriptor.GetLocalizedDescription();
            }
        }

        [Binding.Bindable]
        private bool CanClaim
        {
            get
            {
                return _canClaim;
            }
        }

        public void Open(QuestDescriptor questDescriptor, bool canClaim)
        {
            // The window opens first, but bindings are refreshed only at the end, once the quest,
            // the claim flag and the loot are all in place.
            OpenWindow(null);
            _questDescriptor = questDescriptor;
            _canClaim = canClaim;
            // Looks up the loot container by the quest's LootContainerId and rebuilds the reward
            // list from its slots.
            FillLoot(_lootContent, Game.Data.GetLootContainer(_questDescriptor.LootContainerId));
            MakeBindReadyAndRebindAll();
        }

        protected override void ActivateCore(object data)
        {
            // Lifetime is passed along with the handler to scope the subscription to the tab's
            // lifetime.
            Game.State.Quests.ListenQuestComplete(Lifetime, Rebind_OnMyQuestDone);
        }

        private void Rebind_OnMyQuestDone(global::System.Collections.Generic.List<SuggestedQuestId> questIds)
        {
            // A null id list is treated as no change.
            if (questIds == null)
            {
                return;
            }

            // Rebinds only when a completed id maps to the shown quest. For example, completing
            // quests A and B while B is shown refreshes the tab; while C is shown it does not.
            if (questIds.Any(q => q.GetGDId() == _questDescriptor.Id))
            {
                RebindAll();
            }
        }

        private void FillLoot(Transform lootContent, LootContainerDescriptor lc)
        {
            // Old widgets are hidden at once because Destroy only takes effect later in the frame.
            // DetachChildren then removes them from the layout immediately.
            foreach (Transform child in lootContent)
            {
                child.gameObject.SetActive(false);
                Destroy(child.gameObject);
            }

            lootContent.DetachChildren();
            // The template is deactivated so each clone starts hidden and is shown only after Init
            // and binding.
            _lootItem_Prefab.gameObject.SetActive(false);
            // Creates one widget per loot slot, in slot order; an empty Slots list leaves the
            // content empty.
            foreach (var item in lc.Slots)
            {
                var itemWidget = Instantiate(_lootItem_Prefab);
                itemWidget.Init(item);
                itemWidget.transform.SetParent(_lootContent, false);
                itemWidget.MakeBindReadyAndRebindAll();
                itemWidget.gameObject.SetActive(true);
            }
        }

        public void StartQuest()
        {
            // The city switch is requested only when another state is current, and it happens
            // before the tutorial starts.
            if (Game.Manager.CurrentState != GameState.City)
            {
                Game.Manager.SwitchState(GameState.City);
            }

            Game.TutorialManager.StartQuestTutorial(_questDescriptor);
            Game.UI.Manager.CloseAll();
        }

        public void ClaimQuest()
        {
            // The claim is sent by quest id. A false result leaves both quest state and the window
            // untouched.
            var task = Game.Rpc.ClaimSuggestedQuest(new QuestId {Id = _questDescriptor.Id});
            task.Then(r =>
            {
                if (r.Result)
                {
                    Game.State.Quests.OnClaimQuest();
                    Game.UI.Manager.Back(true);
                }
            });
        }
    }
}
