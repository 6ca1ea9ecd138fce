/*
 * Tracks how many alliance joint attacks are active and when each one last changed, and notifies
 * subscribers with the attack's march id. Server notifications drive the state.
 * JointAttackStateChanged updates the count and the timestamp for one attack. A rank change either
 * zeroes the count or refetches the list over RPC, and then notifies listeners with a null id.
 * Details for a single attack are fetched on demand over RPC.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityTools.Threading;

public class ClientJointAttackManager
{
	private readonly Lifetime _lifetime;

	private int _jointAttackCount;

	private readonly List<Action<MarchId>> _listeners = new List<Action<MarchId>>();

	/// <summary>
	/// Maps each march id to the time its last state notification was handled on this client.
	/// </summary>
	private readonly Dictionary<MarchId, long> _jointAttacks = new Dictionary<MarchId, long>();


	public int JointAttackCount
	{
		get { return _jointAttackCount; }
	}

	public ClientJointAttackManager(Lifetime lifetime)
	{
		_lifetime = lifetime;
	}

	public long GetLastTimeChanged(MarchId id)
	{
		// Attacks never seen report 0.
		return _jointAttacks.ContainsKey(id) ? _jointAttacks[id] : 0;
	}

	public void SetState(AllianceNumberTips notif)
	{
		// A missing notification resets the count to 0.
		_jointAttackCount = notif == null ? 0 : notif.NumberOfActiveJointAttacks;
	}

	public void AllianceMemberRankChanged(AllianceMemberStatusNotification status)
	{
		// Chief and Rookie ranks skip the server query and treat the count as 0. Other ranks take
		// the count from the returned list, so their listeners are notified only after the RPC
		// completes.
		if (status.NewRank == AllianceMemberRank.Chief || status.NewRank == AllianceMemberRank.Rookie)
		{
			_jointAttackCount = 0;
			EmptyNotifyOnAllianceMemberRankChanged();
		}
		else
		{
			Game.Rpc.GetAllJointAttacks(MelteLio.StrategyX.Common.Api.Void.Instance).Then(list =>
			{
				_jointAttackCount = list.Infos.Count;
				EmptyNotifyOnAllianceMemberRankChanged();
			});
		}
	}

	public void EmptyNotifyOnAllianceMemberRankChanged()
	{
		foreach (var realAction in _listeners.ToList())
		{
			var action = realAction;
			if (action == null)
				continue;
			// A null id tells listeners that the overall set changed rather than one attack.
			Catch.Error(() => action(null), "Exception while firing event ClientJointAttackManager->AllianceMemberRankChanged: {0}");
		}
	}

	public void JointAttackStateChanged(JointAttackStateChangedNotification notif)
	{
		_jointAttackCount = notif.CurrentNumberOfAttacks;
        // The timestamp comes from the client's own UTC clock, converted by
        // Facebook.Unity.Utilities.TotalSeconds, not from the notification.
        _jointAttacks[notif.JointAttackId] = Facebook.Unity.Utilities.TotalSeconds(DateTime.UtcNow);

		foreach (var realAction in _listeners.ToList())
		{
			var action = realAction;
			if (action == null)
				continue;
			Catch.Error(() => action(notif.JointAttackId), "Exception while firing event ClientJointAttackManager->JointAttackNumberChanged: {0}");
		}
	}

	public void ListernJointAttackStateChange(Lifetime lifetime, Action<MarchId> action)
	{
		var subTok = Lifetimes.CreateIntersection(_lifetime, lifetime);
		LifetimeUtls.Add(_listeners, subTok.Lifetime, action);
	}

	public IUnityTask<JointAttackInfo> RequestJointAttakInfo(MarchId id)
	{
		return Game.Rpc.GetJointAttackInfo(id);
	}
}
