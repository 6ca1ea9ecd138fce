/*
 * Keeps one ResearchInfo per research id for the player and tracks which one is upgrading.
 * SetState loads the server's entries and then adds a level-0 ResearchNormal entry for every other
 * research in game data. ResearchItemChange later replaces single entries, updates the active
 * research and notifies listeners. SetState has to run first, because ResearchItemChange reads the
 * stored entry by indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResearchSystem;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.Assets.System.Core;

public class ClientResearchManager : IResearchManager
{
	private readonly Lifetime _lifetime;

	private readonly Dictionary<string, ResearchInfo> _researches = new Dictionary<string, ResearchInfo>();

	private readonly List<Action<ResearchInfo>> _listeners = new List<Action<ResearchInfo>>();

	/// <summary>
	/// Set whenever an entry arrives in ResearchUpgrading, and cleared only when a stored upgrading
	/// entry turns ResearchNormal; null means the queue is empty.
	/// </summary>
	private ResearchInfo _activeResearch;

	public ResearchInfo ActiveResearch
	{
		get { return _activeResearch; }
	}

	public ClientResearchManager(Lifetime lifetime)
	{
		this._lifetime = lifetime;
	}

	protected void FireUpdate(ResearchInfo researchInfo)
	{
		// Iterates a copy, so a listener added or removed during a callback does not break the
		// loop.
		foreach (var listener in _listeners.ToList())
		{
			var l1 = listener;
			Catch.Error(() => { l1.Invoke(researchInfo); }
				, "Exception while firing event in ClientResearchManager->FireUpdate: {0}");
		}
	}

	public void ListenResearchesChange(Lifetime lifetime, Action<ResearchInfo> action)
	{
		var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
		_listeners.Add(intersection, action);
	}

	public void ResearchItemChange(ResearchChangedNotification notification)
	{
		ResearchInfo researchInfo = notification.ResearchInfo;

		if (researchInfo.State == ResearchState.ResearchUpgrading)
		{
			_activeResearch = researchInfo;
		}

		// The indexer throws if the id was never loaded by SetState. The stored entry must be read
		// before it is overwritten below, or the ResearchUpgrading to ResearchNormal transition cannot be seen.
		if (_researches[researchInfo.Research.ResearchId].State == ResearchState.ResearchUpgrading &&
		    researchInfo.State == ResearchState.ResearchNormal)
		{
			_activeResearch = null;
		}


		_researches[researchInfo.Research.ResearchId] = researchInfo;
		foreach (var listener in _listeners.ToList())
		{
			var l1 = listener;
			if (l1 == null) continue;
			Catch.Error(() => { l1.Invoke(researchInfo); }
				, "Exception while firing event in ClientResearchManager->ResearchItemChange: {0}");
		}
		
	}


	public void SetState(UserResearches researches)
	{
		// Entries are merged into the dictionary, never cleared, so ids from an earlier call stay.
		// If several arrive upgrading the last one becomes active, and if none does the previous
		// active research is kept.
		if (researches.Researches != null)
		{
			foreach (var research in researches.Researches)
			{
				if (research.State == ResearchState.ResearchUpgrading)
				{
					_activeResearch = research;
				}

				_researches[research.Research.ResearchId] = research;
			}
		}
		
		var researchDescriptors = Game.Data != null
			? Game.Data.GetAllResearches()
			: null;

		if (researchDescriptors != null)
			foreach (var researchDescriptor in researchDescriptors)
			{
				// Server-sent entries take precedence; only researches the player has no record of
				// get a ResearchNormal entry at level 0.
				if (_researches.ContainsKey(researchDescriptor.ResearchId))
					continue;

				_researches[researchDescriptor.ResearchId] = new ResearchInfo
				{
					TimerId = null,
					State = ResearchState.ResearchNormal,
					Research = new ResearchWithLevel(researchDescriptor.ResearchId, 0),
				};
			}
	}


	public bool IsResearchFinished(string researchId, int level)
	{
		ResearchInfo researchInfo;
		if (!_researches.TryGetValue(researchId, out researchInfo))
			return false;

		// A stored level of 3 satisfies a request for 2 or 3 but not 4; an unknown id gives false,
		// and a research padded at level 0 satisfies level 0.
		return researchInfo.Research.Level >= level;
	}

	public bool IsResearchFinished(ResearchWithLevel researchItem)
	{
		return IsResearchFinished(researchItem.ResearchId, researchItem.Level);
	}

	public bool CheckQueueIsEmpty()
	{
		return _activeResearch == null;
	}

	public List<ResearchInfo> GetAllResearches()
	{
		return _researches.Values.ToList();
	}

	public ResearchInfo GetResearch(string researchId)
	{
		// Unlike the TryGetValue lookups, this throws KeyNotFoundException for an unknown id.
		return _researches[researchId];
	}

	public ResearchInfo GetResearchByTimer(TimerId timerId)
	{
		// A linear scan that skips entries without a timer and returns the first match, or null.
		foreach (var research in _researches)
		{
			if (research.Value.TimerId != null && research.Value.TimerId.Equals(timerId))
			{
				return research.Value;
			}
		}
		return null;
	}


	public ResearchState? GetCurrentResearchState(string researchId)
	{
		ResearchInfo researchInfo;
		if (!_researches.TryGetValue(researchId, out researchInfo))
			return null;

		return researchInfo.State;
	}
}
