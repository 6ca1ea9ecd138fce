/*
 * Keeps the client's copy of the campaign state and turns server campaign notifications into typed
 * events for subscribers. Initialize fetches the full state over RPC, and the State setter caches
 * the current chapter's act in _currentActState. OnCampaignActChanged compares each incoming act
 * against that cached act to find newly completed quests and act completion. It then either
 * patches the act in place or refetches the whole state. The query helpers below all read the
 * cached act, so their answers follow whatever notification was processed last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class CampaignManager : AClientManager
{
    public CampaignManager(Lifetime lifetime)
    {
        dao = lifetime;
        _listenersOnActChanged = new List<Action<CampaignActState>>();
        _listenersOnQuestCompleted = new List<Action<List<CampaignQuestState>>>();
        _listenersOnActCompleted = new List<Action<CampaignActState>>();
        _listenersOnStateChanged = new List<Action<CampaignState>>();
        _listenersOnChapterCompleted = new List<Action>();
    }
    

    public override IEnumerator Initialize()
    {
        // The coroutine yields one frame at a time until the RPC task reports Finished, so callers
        // that wait on Initialize see State already assigned.
        var task = Game.Rpc.GetCampaignState(MelteLio.StrategyX.Common.Api.Void.Instance).Then(state => { State = state; });
        while (!task.Finished)
        {
            yield return null;
        }
    }

    private void RequestCampaignState()
    {
        // The state-changed listeners fire only inside the callback, after the new state has been
        // stored, not when the request is sent.
        Game.Rpc.GetCampaignState(MelteLio.StrategyX.Common.Api.Void.Instance).Then(state =>
        {
            State = state;
            // ToList snapshots the listener list, so a listener that subscribes or unsubscribes
            // during the callback cannot break the enumeration.
            _listenersOnStateChanged.ToList().ForEach(listener => Catch.Error(() => listener(State),
                "Exception while firing event CampaignManager -> NotifyQuestCompleted: {0}"));
        });
    }

    /// <summary>
    /// The campaign counts as finished once the server sends no current chapter.
    /// </summary>
    public bool IsCompleted => _state.CurrentChapter == null;

    #region SERVER ANSWERS

    List<Action<CampaignActState>> _listenersOnActChanged;
    List<Action<CampaignActState>> _listenersOnActCompleted;
    List<Action<List<CampaignQuestState>>> _listenersOnQuestCompleted;
    List<Action> _listenersOnChapterCompleted;
    List<Action<CampaignState>> _listenersOnStateChanged;
    CampaignActState _currentActState;
    CampaignState _state;

    /// <summary>
    /// The setter reads value.CurrentChapter, so it needs a non-null value. When there is no
    /// current chapter, the previously cached act is kept rather than cleared.
    /// </summary>
    public CampaignState State
    {
        get { return _state; }
        set
        {
            _state = value;
            if (value.CurrentChapter != null)
            {
                _currentActState = value.CurrentChapter.CurrentAct;
            }
        }
    }

    public CampaignActState CurrentAct { get { return _currentActState; } }

    /// <summary>
    /// Claimed chapters come before the current one, so the count is the current chapter's
    /// zero-based index. For example, 2 claimed chapters give index 2, which GetChapter(2) maps to
    /// CurrentChapter.
    /// </summary>
    public int CurrentChapterIndex => _state.ClaimedChapters.Count;

    public void OnCampaignActChanged(CampaignUpdatedNotification notif)
    {
        // A chapter update skips every act-level event, because the full state is refetched and
        // listeners get it through the state-changed event.
        if (notif.IsChapterUpdated)
        {
            _listenersOnChapterCompleted.ToList().ForEach(listener => Catch.Error(() => listener(),
                  "Exception while firing event CampaignManager -> NotifyOnChapterCompleted: {0}"));

            RequestCampaignState();
            return;
        }

        // This must run before _currentActState is overwritten, since the diff compares against
        // the previous act.
        var completedQuests = GetJustCompletedQuests(notif.OptionalCampaignAct);
        if (completedQuests.Count > 0)
        {
            _listenersOnQuestCompleted.ToList().ForEach(listener => Catch.Error(() => listener(completedQuests),
                "Exception while firing event CampaignManager -> NotifyQuestCompleted: {0}"));
        }

        // Fires only on the Started to Completed transition, so a repeated notification for an
        // already completed act does not raise the event twice.
        if (_currentActState != null
            && _currentActState.Status == CampaignItemStatus.CI_Started
            && notif.OptionalCampaignAct != null
            && notif.OptionalCampaignAct.Status == CampaignItemStatus.CI_Completed)
        {
            _listenersOnActCompleted.ToList().ForEach(listener => Catch.Error(() => listener(notif.OptionalCampaignAct),
                "Exception while firing event CampaignManager -> NotifyQuestCompleted: {0}"));
        }

        // A different act id means the act list moved on, so the full state is refetched instead
        // of patched. Otherwise, including when no act was cached or the notification carries no
        // act, the act is patched in place and state listeners fire at once.
        if (_currentActState != null
            && notif.OptionalCampaignAct != null
            && _currentActState.ActId != notif.OptionalCampaignAct.ActId)
        {
            RequestCampaignState();
        }
        else
        {
            if (State != null && State.CurrentChapter != null)
            {
                State.CurrentChapter.CurrentAct = notif.OptionalCampaignAct;
            }
            _currentActState = notif.OptionalCampaignAct;
            _listenersOnStateChanged.ToList().ForEach(listener => Catch.Error(() => listener(State),
                "Exception while firing event CampaignManager -> NotifyQuestCompleted: {0}"));
        }

        _listenersOnActChanged.ToList().ForEach(listener => Catch.Error(() => listener(notif.OptionalCampaignAct),
            "Exception while firing event CampaignManager -> NotifyCampaignActChanged: {0}"));
        // Setting the act here also covers the refetch branch, so the cache holds the new act
        // until the RPC answer replaces it through the State setter.
        _currentActState = notif.OptionalCampaignAct;
    }


    public void SubscribeOnActChanged(Lifetime lifetime, Action<CampaignActState> action)
    {
        // Each listener is stored against the intersection of the manager's lifetime and the
        // caller's lifetime.
        _listenersOnActChanged.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }

    public void SubscribeOnQuestCompleted(Lifetime lifetime, Action<List<CampaignQuestState>> action)
    {
        _listenersOnQuestCompleted.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }

    public void SubscribeOnActCompleted(Lifetime lifetime, Action<CampaignActState> action)
    {
        _listenersOnActCompleted.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }

    public void SubscribeOnStateChanged(Lifetime lifetime, Action<CampaignState> action)
    {
        _listenersOnStateChanged.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }

    public void SubscribeOnChapterCompleted(Lifetime lifetime, Action action)
    {
        _listenersOnChapterCompleted.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }
    #endregion


    #region CAMPAIGN UNITE API

    public int GetCompletedQuestsCount()
    {
        if (_currentActState == null)
        {
            return 0;
        }
    
        // A completed act reports exactly 1, whatever its quests' statuses are.
        if (_currentActState.Status == CampaignItemStatus.CI_Completed)
        {
            return 1;
        }

        return _currentActState.ActiveQuests.FindAll(q => q.Status == CampaignItemStatus.CI_Completed).Count;
    }

    public int GetActiveQuestsCount()
    {
        if (_currentActState == null)
        {
            return 0;
        }
        if (_currentActState.Status == CampaignItemStatus.CI_Completed)
        {
            return 0;
        }

        return _currentActState.ActiveQuests.FindAll(q => q.Status == CampaignItemStatus.CI_Started).Count;
    }

    public int GetAllTasksCount()
    {
        if (_currentActState == null)
        {
            return 0;
        }
        if (_currentActState.Status == CampaignItemStatus.CI_Completed)
        {
            return 0;
        }

        // Convert.ToInt32 turns the condition into 1 or 0: a started, non-Challenge act counts as
        // one task of its own. For example, such an act with 3 started quests gives 4.
        var challengeTaskCount = Convert.ToInt32(
            _currentActState.Status == CampaignItemStatus.CI_Started &&
            (ActKind)_currentActState.Descriptor.ActKind != ActKind.Challenge);
        return challengeTaskCount + _currentActState.ActiveQuests.FindAll(q => q.Status == CampaignItemStatus.CI_Started).Count;
    }

    public ChapterState GetChapter(int index)
    {
        // The list holds the claimed chapters followed by the current one. The index is not
        // checked for being negative, so a negative value throws from the list indexer. An index
        // past the end returns null, and so does the last slot once the campaign is finished.
        var campaigns = new List<ChapterState>();
        // The state is read through Game.State.CampaignManager rather than this instance's fields.
        campaigns.AddRange(Game.State.CampaignManager.State.ClaimedChapters);
        campaigns.Add(Game.State.CampaignManager.State.CurrentChapter);
        if (index < campaigns.Count)
        {
            return campaigns[index];
        }
    
        return null;
    }
    
    public bool IsCampaignStarted()
    {
        // The campaign counts as started when the act id returned by GetActNumber is above 1 or
        // the current act has any points. With no cached act, GetActNumber returns -1, so the
        // result is false.
        return GetActNumber() > 1 || (_currentActState != null && _currentActState.CurrentPoints > 0);
    }

    public int GetActNumber()
    {
        if (_currentActState != null)
        {
            return _currentActState.GetId();
        }
        return -1;
    }
    #endregion

    List<CampaignQuestState> GetJustCompletedQuests(CampaignActState newAct)
    {
        var justCompleted = new List<CampaignQuestState>();

        // Quests are compared only within the same act. A notification for another act, or a
        // missing act on either side, yields an empty list.
        if (newAct == null || _currentActState == null || !newAct.ActId.Equals(_currentActState.ActId))
        {
            return justCompleted;
        }

        foreach (var newQuest in newAct.ActiveQuests)
        {
            foreach (var oldQuest in _currentActState.ActiveQuests)
            {
                // A quest counts once it is matched by QuestId and has changed to Completed. A
                // quest that was already Completed before is excluded, so repeated notifications
                // do not report it again.
                if (newQuest.QuestId.Equals(oldQuest.QuestId)
                    && newQuest.Status != oldQuest.Status
                    && newQuest.Status == CampaignItemStatus.CI_Completed)
                {
                    justCompleted.Add(newQuest);
                }
            }
        }

        return justCompleted;
    }

    public bool IsTutorialEnabled()
    {
        if (_currentActState == null)
        {
            return false;
        }
        return _currentActState.Descriptor.TutorialEnabled;
    }
}
