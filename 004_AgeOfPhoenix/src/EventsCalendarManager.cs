/*
 * Keeps a cached calendar state fetched over RPC and answers queries about ladders, events, the
 * shield event and monster timers from it. Initialize performs the first fetch. Each change
 * notification refetches the whole calendar. SetCalendarState replaces the cache and then notifies
 * listeners registered through ListenEventsCalendarChanged, so queries made before the first fetch
 * completes see a null state.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityTools.Threading;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using Void = MelteLio.StrategyX.Common.Api.Void;

public class EventsCalendarManager : AClientManager
{
	/// <summary>
	/// The stored lifetime is intersected with each listener's lifetime when listeners register.
	/// </summary>
	public EventsCalendarManager (Lifetime lifetime)
	{
		this.dao = lifetime;
	}

	/// <summary>
	/// Picks the active, archived or upcoming list by kind and keeps only Ladder items; returns
	/// null when no state has been fetched yet or the kind matches no case.
	/// </summary>
	public List<CalendarItemData> GetLadders(LadderTimeKind kind)
	{
		if (this.CalendarState == null)
		{
			return null;
		}

		switch (kind)
		{
		case LadderTimeKind.ActiveLadder:
			return this._calendarState.ActiveItems.Where((CalendarItemData e) => e.Kind == CalendarEventKind.Ladder).ToList();
		case LadderTimeKind.EndedLadder:
			return this._calendarState.ArchivedItems.Where((CalendarItemData e) => e.Kind == CalendarEventKind.Ladder).ToList();
		case LadderTimeKind.UpcomingLadder:
			return this._calendarState.UpcomingItems.Where((CalendarItemData e) => e.Kind == CalendarEventKind.Ladder).ToList();
		}
		return null;
	}

	public List<CalendarItemData> GetEvents ()
	{
		if (this.CalendarState == null)
		{
			return null;
		}
		// Kingdom boosts, invaders and alliance hall events are sorted by the numeric value of their
		// kind, so the order follows the enum.
		return this._calendarState.ActiveItems.Where((CalendarItemData e) => e.Kind == CalendarEventKind.KingdomEvent || e.Kind == CalendarEventKind.Monsters || e.Kind == CalendarEventKind.AllianceHallCycle).OrderBy((CalendarItemData e) => e.Kind).ToList();
	}

	public CalendarItemData GetShieldEvent ()
	{
		if (this.CalendarState == null)
		{
			return null;
		}
		// Find returns the first active ShieldFree item, or null when there is none.
		return this._calendarState.ActiveItems.Find((CalendarItemData e) => e.Kind == CalendarEventKind.ShieldFree);
	}

	public CalendarState CalendarState {
		get {
			return this._calendarState;
		}
	}

	public string GetRemindMonsterTimeStr (int monsterKindId)
	{
		long monsterTime = this.GetRemindMonsterTime(monsterKindId);

		// Zero means no active monster event matched the id, which shows as an empty string.
		if (monsterTime == 0)
		{
			return string.Empty;
		}

		// The finish time is read as ticks, so subtracting the current UTC ticks gives the time
		// left; a finish one hour ahead yields a one-hour span.
		TimeSpan time = new TimeSpan(monsterTime);

		return DataFormatEx.ToTimerStr(time.Subtract (new TimeSpan(DateTime.UtcNow.Ticks)), true);
	}

	public long GetRemindMonsterTime (int monsterKindId)
	{
		// Only the first active Monsters item with the given monster kind id counts.
		List<CalendarItemData> calendarItemDataList = this._calendarState.ActiveItems.Where((CalendarItemData e) => e.Kind == CalendarEventKind.Monsters).ToList();
		CalendarItemData calendarItemData = calendarItemDataList.Find((CalendarItemData m) => m.MonsterKindId == monsterKindId);

		if (calendarItemData == null)
		{
			return 0;
		}

		return calendarItemData.FinishTime();
	}

	public override IEnumerator Initialize ()
	{
		IUnityTask<CalendarState> task = Game.Rpc.GetCalendar (Void.Instance).Then((CalendarState state) => {
			this.SetCalendarState(state);
		});

		// The coroutine yields one frame at a time until the RPC finishes; the state is set in the
		// Then callback.
		while (!task.Finished)
		{
			yield return null;
		}
	}

	public TimeSpan GetMinTimer()
	{
		// A missing state or empty active list gives a zero span.
		if (this._calendarState == null || this._calendarState.ActiveItems.Count == 0)
		{
			return new TimeSpan();
		}

		long minFinishTime = this._calendarState.ActiveItems[0].FinishTime();

		this._calendarState.ActiveItems.ForEach (delegate(CalendarItemData e) {
			if(e.FinishTime() < minFinishTime)
				minFinishTime = e.FinishTime();
		});

        TimeSpan timeSpan = new TimeSpan(minFinishTime);

        // The result is negative if the earliest finish time has already passed.
        return timeSpan.Subtract (new TimeSpan(DateTime.UtcNow.Ticks));
	}

	public void ListenEventsCalendarChanged (Lifetime lifetime, Action action)
	{
		// The listener is registered under a lifetime that ends when either this manager's
		// lifetime or the caller's lifetime ends.
		Lifetime intersection = Lifetimes.CreateIntersection(new Lifetime[] {
			this.dao,
			lifetime
		}).Lifetime;
		this._calendarListeners.Add (intersection, action);
	}

	public void OnEventsCalendarChanged (CalendarStateUpdatedNotification notif)
	{
		// The notification's contents are not read; the full calendar is requested again.
		Game.Rpc.GetCalendar (Void.Instance).Then (this.SetCalendarState);
	}

	private void SetCalendarState(CalendarState calendarState)
	{
		this._calendarState = calendarState;

		// Listeners are iterated over a copy, and each call is run separately through Catch.Error
		// with its own message template.
		foreach (Action action in this._calendarListeners.ToList<Action>()) {
			Action toInvoke = action;
			Catch.Error (delegate {
				toInvoke ();
			}, "Exception while firing event EventsCalendarManager->SetCalendarState: {0}");
		}
	}

	private List<LadderInfoCropped> _calendar;
	private CalendarState _calendarState;
	private readonly List<Action> _calendarListeners = new List<Action> ();
}
