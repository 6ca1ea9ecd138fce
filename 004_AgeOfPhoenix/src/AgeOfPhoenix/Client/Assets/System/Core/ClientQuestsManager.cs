/*
 * Mirrors the player's quest progress on the client: a completed count, a recommended quest, and
 * lists of completed and suggested quest descriptors resolved from ids through
 * Game.Data.GetQuestById. The state arrives two ways: from server notifications handled by the
 * public On and Set methods, and from a full refresh via the Game.Rpc suggested-quests call, which
 * Initialize waits on during startup. Each setter updates its field and then calls the listeners
 * registered for that value. It iterates over a copy of the list, so a callback that registers or
 * removes a listener does not disturb the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
	public class ClientQuestsManager : AClientManager
	{
		readonly Lifetime _lifetime;

		/// <summary>
		/// Called with the raw completed-id list after every full refresh, not on a single quest
		/// change.
		/// </summary>
		readonly List<Action<List<SuggestedQuestId>>> _listeners;
		readonly List<Action<QuestDescriptor>>        _listenersOnRecommendedChanged;
		readonly List<Action<int>>                    _listenersOnCompletedCountChanged;

		int             _completedQuestsCount;
		string          _recommendedQuestId;
		QuestDescriptor _recommendedQuest;

		List<QuestDescriptor> _completedQuests;
		List<QuestDescriptor> _suggestedQuests;

		public ClientQuestsManager(Lifetime lifetime)
		{
			_lifetime = lifetime;

			_listeners                        = new List<Action<List<SuggestedQuestId>>>();
			_listenersOnRecommendedChanged    = new List<Action<QuestDescriptor>>();
			_listenersOnCompletedCountChanged = new List<Action<int>>();

			_completedQuests = new List<QuestDescriptor>();
			_suggestedQuests = new List<QuestDescriptor>();
		}


		public int CompletedQuestsCount
		{
			get { return _completedQuestsCount; }
		}

		public QuestDescriptor RecommendedQuest
		{
			get { return _recommendedQuest; }
		}
		
		public List<QuestDescriptor> CompletedQuest
		{
			// Returns a new list holding at most the first five completed quests, so changes to it
			// do not touch the stored list.
			get { return _completedQuests.Take(5).ToList(); }
		}
		
		public List<QuestDescriptor> SuggestedQuest
		{
			// Unlike CompletedQuest, this hands out the stored list itself, which
			// SetSuggestedQuests clears and refills in place.
			get { return _suggestedQuests; }
		}
		
		public override global::System.Collections.IEnumerator Initialize()
		{
			// Only this caller keeps the task; the other refresh sites start it and move on.
			var task = GetAllSuggestedQuests();
			while (!task.Finished)
				yield return null;
		}

		public void SetQuestsState(QuestId suggested, int finished)
		{
			SetCompletedQuestsCount(finished);
			SetRecommededQuest(suggested.Id);
		}

		public void QuestCompleted(QuestCompletedNotification state)
		{
			SetCompletedQuestsCount(state.CompletedQuestsCount);
			GetAllSuggestedQuests();
		}

		public bool HaveCompletedQuest(string id)
		{
			if (_completedQuests == null || _completedQuests.Count == 0)
				return false;

			return _completedQuests.Exists(q => q.Id == id);
		}
		
		public void OnClaimQuest()
		{
			// Decrements the field first and passes the new value, so with a count of 3 the
			// listeners receive 2.
			SetCompletedQuestsCount(_completedQuestsCount -= 1);
		}


		public void ListenQuestComplete(Lifetime lifetime, Action<List<SuggestedQuestId>> action)
		{
			// The listener is registered under the intersection of the manager's lifetime and the
			// caller's.
			var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
			_listeners.Add(intersection, action);
		}

		public void ListenRecommendedQuestChanged(Lifetime lifetime, Action<QuestDescriptor> action)
		{
			var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
			_listenersOnRecommendedChanged.Add(intersection, action);
		}

		public void ListenCompletedCountChanged(Lifetime lifetime, Action<int> action)
		{
			var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
			_listenersOnCompletedCountChanged.Add(intersection, action);
		}


		public void OnSuggestedQuestCountChanged(SuggestedQuestCountChangedNotification notif)
		{
			SetCompletedQuestsCount(notif.CompletedQuestsCount);
			SetRecommededQuest(notif.RecommendedQuest.GetGDId());
		}

		public void OnSuggestedQuestCompleted(SuggestedQuestCompletedNotification notif)
		{
			// The refresh is requested before the count and recommendation are taken from the
			// wrapped notification.
			GetAllSuggestedQuests();
			
			SetCompletedQuestsCount(notif.InnerNotif.CompletedQuestsCount);
			SetRecommededQuest(notif.InnerNotif.RecommendedQuest.GetGDId());
		}


		private void NotifyQuestCompleted(List<SuggestedQuestId> list)
		{
			foreach (var listener in _listeners.ToList())
			{
				var capturedListener = listener;
				if (capturedListener == null) continue;
				Catch.Error(() => { capturedListener.Invoke(list); }
					, "Exception while firing event QuestsManager->NotifyQuestCompleted: {0}");
			}
		}
		
		private void SetRecommededQuest(string questId)
		{
			var quest = Game.Data.GetQuestById(questId);

			if (quest == null)
				return;

			// The same id twice in a row is ignored, so listeners hear only of a real change; an
			// id missing from game data leaves the current recommendation unchanged.
			if (quest.Id == _recommendedQuestId)
				return;

			_recommendedQuestId = quest.Id;
			_recommendedQuest = quest;

			foreach (var listener in _listenersOnRecommendedChanged.ToList())
			{
				var capturedListener = listener;
				if (capturedListener == null) continue;
				Catch.Error(() => { capturedListener.Invoke(_recommendedQuest); }
					, "Exception while firing event QuestsManager->SetRecommededQuest: {0}");
			}
		}

		private void SetSuggestedQuests(List<SuggestedQuestId> list)
		{
			_suggestedQuests.Clear();
			// Ids not found in game data are skipped, so the list holds no null entries.
			list.ForEach(qustId => { var quest = Game.Data.GetQuestById(qustId.GetGDId()); if (quest != null) _suggestedQuests.Add(quest); });
		}

		private void SetCompletedQuests(List<SuggestedQuestId> list)
		{
			_completedQuests.Clear();
			list.ForEach(questId => { var quest = Game.Data.GetQuestById(questId.GetGDId()); if (quest != null) _completedQuests.Add(quest); });
		}

		private void SetCompletedQuestsCount(int count)
		{
			_completedQuestsCount = count;
			foreach (var listener in _listenersOnCompletedCountChanged.ToList())
			{
				var capturedListener = listener;
				if (capturedListener == null) continue;
				Catch.Error(() => { capturedListener.Invoke(_completedQuestsCount); }
					, "Exception while firing event QuestsManager->OnSuggestedQuestCompleted: {0}");
			}
		}

		private IUnityTask GetAllSuggestedQuests()
		{
			// In the continuation the completed list is rebuilt before the listeners are notified,
			// so a handler calling HaveCompletedQuest sees the refreshed data.
			return Game.Rpc.GetAllSuggestedQuests(MelteLio.StrategyX.Common.Api.Void.Instance)
				.Then(quests =>
				{
					SetCompletedQuests(quests.CompletedQuestIds);
					SetRecommededQuest(quests.Recommended.GetGDId());
					SetSuggestedQuests(quests.SuggestedQuestIds);
					NotifyQuestCompleted(quests.CompletedQuestIds);
				});
		}

		public void ClaimQuest(string questId)
		{
			Game.Rpc.ClaimSuggestedQuest(new QuestId() {Id = questId});

			// The local entry is dropped right after the RPC is issued, without waiting for a
			// reply, so HaveCompletedQuest returns false for that id from then on; the count is
			// changed separately by OnClaimQuest.
			_completedQuests.RemoveAll(q => q.Id == questId);
		}
	}
}
