/*
 * Turns game events into ClientNotification objects and keeps them in a small first-in, first-out
 * queue for the UI. The events come from the notify service listener and from the reports,
 * campaign and satellite managers. Init must run once to subscribe every handler for the stored
 * lifetime; before that, only the two ShowCustom methods add anything. Each handler filters its
 * event, builds localized text or a reward list, and passes the result to Notify. Notify caps the
 * queue and raises OnReceiveNotification when the queue goes from empty to one item. The UI reads
 * the head with GetNextNotification and removes it with SetNotificationIsReaded.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using I2.Loc;
using UnityEngine;
using Action = System.Action;


namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientNotificationManager
    {
        private readonly Lifetime _lifetime;

        /// <summary>
        /// Pending notifications in arrival order; index 0 is the one shown next. Notify caps it at
        /// four entries.
        /// </summary>
        private readonly List<ClientNotification> _queueNotification = new List<ClientNotification>();

        private NotificationPreferences _notificationPreferences = new NotificationPreferences();
        /// <summary>
        /// Static, so a single subscriber slot is shared by every manager instance. It fires only
        /// on the empty-to-non-empty transition, so the listener must drain the queue itself rather
        /// than wait for one call per item.
        /// </summary>
        public static Action OnReceiveNotification;

        public bool HaveNotifications => _queueNotification.Count > 0;

        public NotificationPreferences NotificationPreferences => _notificationPreferences;

        public ClientNotificationManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        public void Clear()
        {
            _queueNotification.Clear();
        }

        public void SetNotificationPreferences(NotificationPreferences state)
        {
            _notificationPreferences = state;
        }

        public void Init(INotifyServiceListener listener)
        {
            Subscribe(_lifetime, listener);
        }

        /// <summary>
        /// Peeks without removing, so repeated calls return the same item until it is passed to
        /// SetNotificationIsReaded. Returns null on an empty queue.
        /// </summary>
        public ClientNotification GetNextNotification()
        {
            return _queueNotification.Count > 0 ? _queueNotification[0] : null;
        }

        /// <summary>
        /// Null and items not in the queue are ignored, so marking the same notification twice does
        /// nothing the second time.
        /// </summary>
        public void SetNotificationIsReaded(ClientNotification notif)
        {
            if (notif != null)
            {
                if (_queueNotification.Contains(notif))
                {
                    _queueNotification.Remove(notif);
                }
            }
        }

        public void ShowCustomTextNotification(string text)
        {
            Notify(new ClientNotification(NotificationEvent.None, text));
        }
        public void ShowCustomRewardNotification(NotificationEvent eventType, List<InventoryItem> rewardItems)
        {
            Notify(new ClientNotification(eventType, rewardItems));
        }
        
        private void Notify(ClientNotification notif)
        {
            // New items are dropped silently once the queue holds four. For example, with three
            // queued a fourth is added (count becomes 4), and a fifth arriving before any is read
            // fails this check.
            if (_queueNotification.Count > 3)
                return;
            _queueNotification.Add(notif);
            // Only the first item into an empty queue triggers the callback; later arrivals wait
            // behind it without another signal.
            if (OnReceiveNotification != null && _queueNotification.Count == 1)
                OnReceiveNotification();
        }

        /// <summary>
        /// Every subscription is bound to the same lifetime, so all handlers detach together when
        /// that lifetime ends. The Game.State managers must already exist when Init calls this.
        /// </summary>
        private void Subscribe(Lifetime lifetime, INotifyServiceListener listener)
        {
            listener.SubscribeDailyQuestStatusChanged(lifetime, OnDailyQuestStatusChanged);
            listener.SubscribeInventoryDelta(lifetime, OnInventoryChanged);
            listener.SubscribeBuildingChanged(lifetime, OnBuildingChanged);
            listener.SubscribeGemFuseQueueChanged(lifetime, OnGemFused);
            listener.SubscribeCraftQueueChanged(lifetime, OnItemCrafted);
            listener.SubscribeResearchChanged(lifetime, OnResearchFinished);
            listener.SubscribeCityArmyChanged(lifetime, OnTrainFinished);
            listener.SubscribeMarchStatusChanged(lifetime, OnMarchChanged);
            listener.SubscribePrivateMailReceived(lifetime, OnPrivateMailRecived);
            Game.State.ReportsManager.ListenNewReportAdded(lifetime, OnReportReceive);
            Game.State.CampaignManager.SubscribeOnQuestCompleted(lifetime, OnCampaignQuestCompleted);
            Game.State.CampaignManager.SubscribeOnActCompleted(lifetime, OnCampaignActCompleted);
            Game.State.SatelliteManager.SubscribeOnSatelliteCaptured(lifetime, OnSatelliteCaptured);
            Game.State.SatelliteManager.SubscribeOnSatelliteLosted(lifetime, OnSatelliteLosted);
            Game.State.SatelliteManager.SubscribeOnSatelliteUnderAttack(lifetime, OnSatelliteUnderAttack);
        }

        private void OnInventoryChanged(InventoryDeltaNotification notif)
        {
            // Deltas with an empty loot bag never produce a notification, whatever their kind.
            // Kinds not listed in the switch are ignored.
            if (notif.LootBag.IsEmpty())
                return;

            switch (notif.Kind)
            {
                case InventoryDeltaKind.QuestOpenedDelta:
                    Notify(new ClientNotification(NotificationEvent.LootChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.DQReward:
                    Notify(new ClientNotification(NotificationEvent.DailyQuestCollected, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.DailyChestOpenedDelta:
                    Notify(new ClientNotification(NotificationEvent.DailyChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.DailyLootChestCollect:
                    Notify(new ClientNotification(NotificationEvent.DailyChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.DailyLootChestOpen:
                    OnLootChestOpened(notif);
                    break;
                case InventoryDeltaKind.CraftFinishedDelta:
                    Notify(new ClientNotification(NotificationEvent.ItemCrafted, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.FuseFinishedDelta:
                    Notify(new ClientNotification(NotificationEvent.GemFused, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.CardAppliedDelta:
                    OnCardApplied(notif);
                    break;
                case InventoryDeltaKind.MarchArrivedDelta:
                    Notify(new ClientNotification(NotificationEvent.MarchArrived, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.IpPurchased:
                    Notify(new ClientNotification(NotificationEvent.Purchased, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.ConvoyArrivedDelta:
                    Notify(new ClientNotification(NotificationEvent.ConvoyArrived, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.CombineFinishedDelta:
                    Notify(new ClientNotification(NotificationEvent.GemFused, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.NumQuestLootChestOpen:
                    Notify(new ClientNotification(NotificationEvent.LootChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.LootChestOpenedDelta:
                    Notify(new ClientNotification(NotificationEvent.LootChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.IrkPurchased:
                    Notify(new ClientNotification(NotificationEvent.LootChestOpened, notif.LootBag.Items));
                    break;
                case InventoryDeltaKind.PurchasedDelta:
                {
                    var msg = ScriptLocalization.BoughtForGold_Notif;
                    // Only the first item of the bag is named in the "bought" text; any further
                    // items are not mentioned, and no reward list is attached.
                    var item = notif.LootBag.Items.First();
                    msg = string.Format(msg, item.GetLocalizedName().GetColoredText(Color.white));
                    Notify(new ClientNotification(NotificationEvent.Purchased, msg));
                    break;
                }
            }
        }

        private void OnPrivateMailRecived(PrivateMailNotification notification)
        {
            // Mail for which MapUtility.IsPlayer returns true for the sender produces no
            // notification.
            if (!MapUtility.IsPlayer(notification.FromUserId))
            {
                // If the top window is a GenericWindow showing an active private chat tab whose
                // responder is this sender, the popup is skipped. The message is then already
                // visible in that tab.
                var topWindow = Game.UI.Manager.GetCurrentController() as GenericWindow;
                if (topWindow != null)
                {
                    var pchat = topWindow.GetTab(typeof(Chat_PrivateTab)) as Chat_PrivateTab;
                    if (pchat != null)
                        if (pchat.isActiveAndEnabled && pchat.Responder.Equals(notification.FromUserId))
                            return;
                }

                Notify(new ClientNotification(NotificationEvent.PrivateMailReceived,
                    string.Format("{0}: {1}", notification.FromUserName, notification.Text)));
            }
        }

        private void OnReportReceive(ulong reportId, ReportsManager.ReportType reportType)
        {
            ReportWrapperWithId report = null;
            // Only system reports are looked up, so any other report type leaves report null and
            // returns below.
            if (reportType == ReportsManager.ReportType.system)
            {
                report = Game.State.ReportsManager.SystemReportsCache.Find(r => r.ReportId == reportId);
            }

            // Reports already marked read are not announced again.
            if (report == null || report.IsRead)
                return;

            switch ((ReportKind) report.Report.ReportKind)
            {
                case ReportKind.PersonalLadderWinReportKind:
                {
                    var goal = ((LadderGoalKind) report.Report.LadderEventReport.EventGoalKind).GetLocalizedName().GetColoredText(Color.white);
                    var text = string.Format(ScriptLocalization.LadderPersonal_Notif, goal);
                    Notify(new ClientNotification(NotificationEvent.Ladder, text));
                    // A win queues two entries: the text first, then the reward list. With three
                    // already queued, the text becomes the fourth and this reward entry is dropped
                    // by the cap in Notify.
                    Notify(new ClientNotification(NotificationEvent.Ladder, report.Report.LadderEventReport.AcquiredReward.Items));
                    break;
                }
                case ReportKind.AllianceLadderWinReportKind:
                {
                    var goal = ((LadderGoalKind) report.Report.LadderEventReport.EventGoalKind).GetLocalizedName().GetColoredText(Color.white);
                    var text = string.Format(ScriptLocalization.LadderAlliance_Notif, goal);
                    Notify(new ClientNotification(NotificationEvent.Ladder, text));
                    Notify(new ClientNotification(NotificationEvent.Ladder, report.Report.LadderEventReport.AcquiredReward.Items));
                    break;
                }
            }
        }

        private void OnDailyQuestStatusChanged(DailyQuestInfo questInfo)
        {
            // Only the completed state is announced; every other quest state change is ignored.
            switch (questInfo.QuestState)
            {
                case DailyQuestState.QuestCompletedState:
                    Notify(
                        new ClientNotification(NotificationEvent.DailyQuestCompleted, ScriptLocalization.NotifDailyQuest));
                    break;
            }
        }

        private void OnLootChestOpened(InventoryDeltaNotification notif)
        {
            // Unlike the other inventory cases, this builds a text notification that also carries
            // the loot items, through the optional third constructor argument.
            var msg = ScriptLocalization.Get("NotifLootChestOpened");
            Notify(new ClientNotification(NotificationEvent.LootChestOpened, msg, notif.LootBag.Items));
        }

        private void OnCardApplied(InventoryDeltaNotification notif)
        {
            // One text notification per applied item, so a bag of several cards can fill the queue
            // cap on its own.
            foreach (var item in notif.LootBag.Items)
            {
                var text = string.Format(ScriptLocalization.Get("NotifCardApplied"), item.GetLocalizedName());
                Notify(new ClientNotification(NotificationEvent.CardApplied, text));
            }
        }
        
        private void OnQuestCompleted(QuestCompletedNotification notif)
        {
            foreach (var questId in notif.CompletedQuests)
            {
                var quest = Game.Data.GetQuestById(questId.Id);
                var msg = ScriptLocalization.NotifQuestCompleted;
                var questName = quest.GetLocalizedName();
                msg = string.Format(msg, questName);
                Notify(new ClientNotification(NotificationEvent.QuestCompleted, msg));
            }
        }

        private void OnBuildingChanged(BuildingChangedNotification notif)
        {
            if (notif.Action == BuildAction.Builded)
            {
                string msg;
                // Level 1 counts as a new construction and uses the "built" text. Any higher level
                // uses the "upgraded" text, which also shows the new level.
                if (notif.Building.Building.Level == 1)
                {
                    msg = string.Format(ScriptLocalization.NotifBuildingBuilded,
                       notif.Building.Building.BuildingType.GetLocalizedName());
                    Notify(new ClientNotification(NotificationEvent.BuildingBuilded, msg));
                }
                else
                {
                    msg = string.Format(ScriptLocalization.NotifBuildingUpgraded,
                       notif.Building.Building.BuildingType.GetLocalizedName(), notif.Building.Building.Level);
                    Notify(new ClientNotification(NotificationEvent.BuildingUpgraded, msg));
                }
            }
        }

        private void OnGemFused(GemFuseQueueChangeNotification notif)
        {
            if (string.IsNullOrEmpty(notif.FusedGem))
                return;
            // Announces only when the queue has no timer id, or Game.Timers returns no info for
            // that id. A fuse whose timer is still registered is not reported.
            if (notif.Queue.TimerId == null || Game.Timers.GetTimerInfo(notif.Queue.TimerId) == null)
            {
                var item = new InventoryItem(notif.FusedGem, 1);
                var msg = string.Format(ScriptLocalization.NotifGemFused, item.Rarity.GetRarityColoredText(item.GetLocalizedName()));
                Notify(new ClientNotification(NotificationEvent.GemFused, msg));
            }
        }

        private void OnItemCrafted(CraftQueueChangeNotification notif)
        {
            if (string.IsNullOrEmpty(notif.CraftedEquipment))
                return;
            // Same timer test as for gem fusing: an empty crafted-item id or a still-registered
            // crafting timer suppresses the message.
            if (notif.Queue.CraftingTimer == null || Game.Timers.GetTimerInfo(notif.Queue.CraftingTimer) == null)
            {
                var item = new InventoryItem(notif.CraftedEquipment, 1);
                var msg = string.Format(ScriptLocalization.NotifItemCrafted, item.Rarity.GetRarityColoredText(item.GetLocalizedName()));
                Notify(new ClientNotification(NotificationEvent.ItemCrafted, msg));
            }
        }

        private void OnResearchFinished(ResearchChangedNotification notif)
        {
            // Cancelled research is never announced. Any other action is announced once the
            // research timer is absent or unknown to Game.Timers.
            if (notif.ResearchAction == ResearchAction.ResearchCancelled)
                return;
            var researchInfo = notif.ResearchInfo;
            if (researchInfo.TimerId == null || Game.Timers.GetTimerInfo(researchInfo.TimerId) == null)
            {
                // The research display name is looked up by the research id plus the "_Name"
                // suffix.
                var researchName = ScriptLocalization.Get(researchInfo.Research.ResearchId + "_Name");
                var text = string.Format(ScriptLocalization.NotifResearchFinished, researchName);
                Notify(new ClientNotification(NotificationEvent.ResearchFinished, text));
            }
        }

        private void OnTrainFinished(CityArmyChangedNotification notif)
        {
            var trainResult = notif.Delta.CityDelta;
            var msg = string.Empty;
            switch (notif.Action)
            {
                case UserArmyStateChangeType.Trained:
                    // Only a delta with exactly one unit entry is announced, naming that unit and
                    // its comma-formatted count. Zero or several entries give no message.
                    if (trainResult.Count == 1)
                    {
                        var trainInfo = trainResult[0];
                        msg = string.Format(ScriptLocalization.NotifTrainFinished,
                            trainInfo.CombatUnitType.GetLocalizedName(), trainInfo.Delta.ToCommaString());
                        Notify(new ClientNotification(NotificationEvent.ArmyTrained, msg));
                    }

                    break;
                case UserArmyStateChangeType.HealFinished:
                    // A heal is reported only if at least one healing queue was removed in this
                    // delta, not merely updated.
                    if (notif.Delta.HealingQueuesDeltas.Any(a => a.ChangeKind == HealingQueueChangeKind.HealingQueueRemoved))
                    {
                        msg = ScriptLocalization.NotifHealingFinished;
                        Notify(new ClientNotification(NotificationEvent.ArmyHealed, msg));
                    }

                    break;
                case UserArmyStateChangeType.Resurrected:
                    msg = ScriptLocalization.NotifResurrectionFinished;
                    Notify(new ClientNotification(NotificationEvent.ArmyResurrected, msg));
                    break;
            }
        }

        private void OnMarchChanged(MarchInfo notif)
        {
            string msg;
            switch ((MarchState) notif.MarchState)
            {
                case MarchState.MovingBackward:
                    // A returning march is reported only when its timer is missing or reports 100
                    // percent or more. Partial progress updates of the same march return early.
                    if (notif.TimerInfo != null)
                        if (notif.TimerInfo.PercentsCompleted(Game.TimeSource) < 100)
                            return;
                    msg = ScriptLocalization.NotifMarchReturned;
                    Notify(new ClientNotification(NotificationEvent.MarchReturned, msg));
                    break;
                // These four states share one "arrived at destination" message. Any state not
                // listed produces nothing.
                case MarchState.Gathering:
                case MarchState.SiegingSatelliteCity:
                case MarchState.Engaged:
                case MarchState.DeliverGoods:
                    msg = ScriptLocalization.NotifMarchDestination;
                    Notify(new ClientNotification(NotificationEvent.MarchDestination, msg));
                    break;
            }
        }

        private void OnCampaignQuestCompleted(List<CampaignQuestState> quests)
        {
            foreach (var quest in quests)
            {
                // The task text has rich-text markup stripped with ToNonRichString, then is
                // wrapped in a fixed colour, before being inserted into the shared campaign
                // template. One notification is queued per completed quest.
                var questName = quest.GetTask().ToNonRichString();
                questName = questName.GetColoredText("#F1E2B4FF");
                var msg = string.Format(ScriptLocalization.Campaign.Campaign_Notification, questName);
                Notify(new ClientNotification(NotificationEvent.CampaignQuestCompleted, msg));
            }
        }

        private void OnCampaignActCompleted(CampaignActState act)
        {
            var actName = act.GetTask().ToNonRichString();
            actName = actName.GetColoredText("#F1E2B4FF");
            var msg = string.Format(ScriptLocalization.Campaign.Campaign_Notification, actName);
            Notify(new ClientNotification(NotificationEvent.CampaignActCompleted, msg));
        }
        
        private void OnSatelliteCaptured(RpcSatelliteData data)
        {
            // Satellite events carry no data into the message; each queues a fixed localized
            // report text.
            Notify(new ClientNotification(NotificationEvent.CampaignActCompleted, ScriptLocalization.SatelliteSiegeWin_Report));
        }
        
        private void OnSatelliteLosted(RpcSatelliteData data)
        {
            Notify(new ClientNotification(NotificationEvent.CampaignActCompleted, ScriptLocalization.SatelliteSiegeLost_Report));
        }
        
        private void OnSatelliteUnderAttack(RpcSatelliteData data)
        {
            Notify(new ClientNotification(NotificationEvent.CampaignActCompleted, ScriptLocalization.SatelliteUnderAttack_Report));
        }
    }
}
