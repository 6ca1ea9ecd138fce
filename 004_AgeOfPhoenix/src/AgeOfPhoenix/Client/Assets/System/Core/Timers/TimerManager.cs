/*
 * Keeps the client's timers in a table keyed by id and tells registered callbacks when a timer is
 * added, updated or finished. Each listener lives only while both its own lifetime and the
 * manager's lifetime are alive. Add, update and remove change the table before firing, so
 * callbacks see the new state, while SetState loads timers without notifying anyone.
 */
namespace AgeOfPhoenix.Client.Assets.System.Core.Timers
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;
    using AgeOfPhoenix.Client.System;

    public class TimerManager
    {
        public enum TimerAction
        {
            Added,
            Updated,
            Finished
        }

        private readonly Lifetime _lifetime;
        private readonly Dictionary<TimerId, TimerInfo> _timers = new Dictionary<TimerId, TimerInfo>();
        private readonly List<Action<TimerId, TimerAction>> _listeners = new List<Action<TimerId, TimerAction>>();

        public TimerManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        public void ListenTimerChange(Lifetime lifetime, Action<TimerId, TimerAction> action)
        {
            var intersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            LifetimeUtls.Add(_listeners, intersection, action);
        }

        private void Fire(TimerId timerId, TimerAction action)
        {
            // Iterating backwards and re-checking the count keeps the index valid if the listener
            // list shrinks while callbacks run. Each callback's exception is caught, so the
            // remaining listeners still get called.
            for (int i = _listeners.Count - 1; i >= 0; --i)
            {
                if (i >= _listeners.Count)
                    continue;
                var listener = _listeners[i];
                Catch.Error(() => listener(timerId, action), "Exception wile firing event: {0}");
            }
        }

        public void RemoveTimer(TimerId timerId)
        {
            _timers.Remove(timerId);
            // Finished is fired even when the id was not in the table.
            Fire(timerId, TimerAction.Finished);
        }

        public void UpdateTimer(TimerInfo timerInfo)
        {
            _timers[timerInfo.Id] = timerInfo;
            Fire(timerInfo.Id, TimerAction.Updated);
        }

        public void AddTimer(TimerInfo timerInfo)
        {
            if (timerInfo == null)
                return;
            _timers[timerInfo.Id] = timerInfo;
            Fire(timerInfo.Id, TimerAction.Added);
        }

        public TimerInfo GetTimerInfo(TimerId timerId)
        {
            TimerInfo timer;
            return _timers.TryGetValue(timerId, out timer) ? timer : null;
        }

        public void SetState(List<TimerInfo> timers)
        {
            // Merges rather than replaces: timers absent from the list stay, and no events fire.
            foreach (var timer in timers)
                _timers[timer.Id] = timer;
        }

        public List<TimerInfo> GetAllTimers()
        {
            return _timers.Values.ToList();
        }
        public TimerInfo GetTimerInfo(TimerKind kind)
        {
           // Returns the first timer of that kind in dictionary enumeration order, or null if none
           // matches.
           return _timers.Values.ToList().Find(t => t.TimerKind == kind);
        }
    }
}
