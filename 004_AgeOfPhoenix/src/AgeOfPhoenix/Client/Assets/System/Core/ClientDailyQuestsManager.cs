/*
 * Keeps a client-side copy of the player's daily quests and answers count and lookup queries from
 * it. The copy is replaced whole by QuestsListRefreshed, which is fed by the GetAllDailyQuests
 * RPC, both in Initialize and on demand. Single quests are patched by QuestStatusChanged. Both
 * update paths stamp _lastChange and invoke their own listener list. Each listener is bound to the
 * intersection of this manager's lifetime and the caller's. ActiveTimer uses a build or heal timer
 * when one exists, and otherwise the quest reset countdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Facebook.Unity;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public class ClientDailyQuestsManager : AClientManager {
        private readonly List<Action<DailyQuestInfo>> _listeners = new List<Action<DailyQuestInfo>>();
        private readonly List<Action> _listenersRefresh = new List<Action>();
        /// <summary>
        /// Null until the first refresh arrives; every query below returns 0, false, an empty
        /// string or an empty list while it is null.
        /// </summary>
        private DailyQuestContainer _questsContainer;
        /// <summary>
        /// Seconds value stamped on every list refresh or status change; 0 means nothing has been
        /// stamped yet.
        /// </summary>
        private long _lastChange;

        public ClientDailyQuestsManager(Lifetime lifetime) {
            dao = lifetime;
        }

        public long ResetTime {
            get { return _questsContainer == null ? 0 : _questsContainer.ResetTime; }
        }

        public int TotalCountQuests {
            // Counts only quests in QuestStartedState; completed and collected quests are
            // excluded.
            get { return _questsContainer == null ? 0 : _questsContainer.Quests.Count(q => q.QuestState == DailyQuestState.QuestStartedState); }
        }

        public int TotalCountCompletedQuests {
            get { return _questsContainer == null ? 0 : _questsContainer.Quests.Count(q => q.QuestState == DailyQuestState.QuestCompletedState); }
        }

        public string ActiveTimer {
            get {
                if (_questsContainer == null) {
                    return string.Empty;
                }

                var timerId = GetCurrentActiveTimer();
                if (timerId == null) {
                    // No build or heal timer exists, so show the seconds left until the quest
                    // reset. It is clamped at 0 once the reset has passed: a reset 120 s ahead
                    // gives 120, and one 5 s ago gives 0.
                    var dif = new LocalTicks(ResetTime).Subtract(Game.TimeSource.Now).TotalSeconds;
                    if (dif < 0)
                        dif = 0;
                    return ((ulong) dif).ToTimerStr();
                }

                return timerId.ToTimerStr();
            }
        }

        public int GetCountQuestsByKind(DailyQuestKind kind) {
            return _questsContainer == null
                ? 0
                : _questsContainer.Quests.Count(q => q.QuestKind == kind && q.QuestState == DailyQuestState.QuestStartedState);
        }

        public int GetCountCompletedQuestsByKind(DailyQuestKind kind) {
            return _questsContainer == null
                ? 0
                : _questsContainer.Quests.Count(q => q.QuestKind == kind && q.QuestState == DailyQuestState.QuestCompletedState);
        }

        public bool HaveQuestsByKind(DailyQuestKind kind) {
            // Any state ordered before QuestCollectedState counts, so completed but uncollected
            // quests still make this true, unlike HaveActiveQuestForKind.
            return _questsContainer != null &&
                   _questsContainer.Quests.Any(q => q.QuestKind == kind && q.QuestState < DailyQuestState.QuestCollectedState);
        }

        public void QuestStatusChanged(DailyQuestInfo questInfo) {
            // Stamped before the null check, so a change is recorded even when no list has been
            // loaded.
            SetLastChanges();
            if (_questsContainer == null) {
                return;
            }

            // Walks backwards so RemoveAt does not shift an unvisited entry. Every entry with a
            // matching Id is updated, so duplicates are all handled.
            for (var i = _questsContainer.Quests.Count - 1; i >= 0; i--) {
                if (_questsContainer.Quests[i].QuestId.Id == questInfo.QuestId.Id) {
                    // Once a quest reaches the collected state it leaves the local list instead of
                    // being stored.
                    if (questInfo.QuestState >= DailyQuestState.QuestCollectedState) {
                        _questsContainer.Quests.RemoveAt(i);
                    } else {
                        _questsContainer.Quests[i] = questInfo;
                    }
                }
            }

            // Iterates a snapshot, so a listener may register or drop listeners while the event is
            // firing.
            foreach (var action in _listeners.ToArray()) {
                Catch.Error(() => action(questInfo), "Exception while firing event DailyQuestsManager->QuestStatusChanged: {0}");
            }
        }

        public List<DailyQuestInfo> GetDailyQuests(DailyQuestKind kind) {
            // List.FindAll returns a new list holding quests of every state for this kind.
            return _questsContainer == null
                ? new List<DailyQuestInfo>()
                : _questsContainer.Quests.FindAll(q => q.QuestKind == kind);
        }

        /// <summary>
        /// Replaces the cached container wholesale, then stamps the time and tells the refresh
        /// listeners.
        /// </summary>
        public void QuestsListRefreshed(DailyQuestContainer quests) {
            _questsContainer = quests;
            SetLastChanges();
            Notify();
        }

        private void Notify() {
            foreach (var action in _listenersRefresh) {
                Catch.Error(action, "Exception while firing event DailyQuestsManager->QuestsListChanged: {0}");
            }
        }

        public void SetLastChanges() {
            _lastChange = DateTime.UtcNow.TotalSeconds();
        }

        public long GetLastChanges(DailyQuestKind kind) {
            // The kind argument is not used. Before any stamp this returns the current time
            // instead of 0.
            return _lastChange == 0 ? DateTime.UtcNow.TotalSeconds() : _lastChange;
        }

        public void ListenQuestsListRefreshed(Lifetime lifetime, Action action) {
            var intersectedLifetime = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersRefresh.Add(intersectedLifetime, action);
        }

        public void ListenQuestStatusChange(Lifetime lifetime, Action<DailyQuestInfo> action) {
            var intersectedLifetime = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listeners.Add(intersectedLifetime, action);
        }

        public void GetAllDailyQuests() {
            // The result arrives asynchronously through QuestsListRefreshed; nothing here waits
            // for it.
            Game.Rpc.GetAllDailyQuests(MelteLio.StrategyX.Common.Api.Void.Instance).Then(QuestsListRefreshed);
        }

        public bool HaveActiveQuestForKind(DailyQuestKind kind) {
            return _questsContainer != null &&
                   _questsContainer.Quests.Any(q => q.QuestKind == kind && q.QuestState == DailyQuestState.QuestStartedState);
        }

        public TimerId GetCurrentActiveTimer() {
            // The first build or heal timer seen becomes the candidate. A later timer replaces it
            // only if it is a build timer that finishes earlier. Example: heal at 50 then build at
            // 80 keeps the heal timer; build at 80 then build at 60 gives 60.
            TimerInfo returnTimer = null;
            foreach (var timer in Game.Timers.GetAllTimers()) {
                if (timer.TimerKind != TimerKind.BuildTimer && timer.TimerKind != TimerKind.HealTimer) {
                    continue;
                }

                if (returnTimer == null) {
                    returnTimer = timer;
                }

                if (returnTimer != null && returnTimer.FinishTime > timer.FinishTime &&
                    timer.TimerKind == TimerKind.BuildTimer) {
                    returnTimer = timer;
                }
            }

            return returnTimer == null ? null : returnTimer.Id;
        }

        public override global::System.Collections.IEnumerator Initialize() {
            // The coroutine yields one frame at a time until the RPC task finishes, so
            // initialization completes only after the first quest list is stored.
            var task = Game.Rpc.GetAllDailyQuests(MelteLio.StrategyX.Common.Api.Void.Instance).Then((DailyQuestContainer container) => { QuestsListRefreshed(container); });

            while (!task.Finished) {
                yield return null;
            }
        }
    }
}
