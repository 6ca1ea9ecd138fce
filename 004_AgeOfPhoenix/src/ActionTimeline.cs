/*
 * Runs delayed and repeating callbacks against Unity's Time.time. AddAction keeps entries sorted
 * by due time in descending order, so the soonest sits at the end and Update pops due entries from
 * there. A repeating entry is queued again before its callback runs. Copies of the struct share
 * one list; a default value has none, so Update logs an error and AddAction does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public struct ActionTimeline
{
    private readonly List<ActionEntry> _entries;

    public ActionTimeline(int actionsCapacity)
    {
        _entries = new List<ActionEntry>(actionsCapacity);
    }

    public void Update()
    {
        if (_entries == null)
        {
            Debug.LogError("[ActionTimeline] - _entires is null! Something wrong");
            return;
        }
        
        while (_entries.Count > 0 && Time.time > _entries[_entries.Count-1].Time)
        {
            var lastIndex = _entries.Count - 1;
            var entry = _entries[lastIndex];
            _entries.RemoveAt(lastIndex);            
            if (!float.IsNaN(entry.RepeatDelta))
            {
                // Subtracting the lateness keeps the next run tied to the scheduled time: due 10,
                // repeat 2, now 10.3 gives delta 1.7, so next due is 12.
                AddAction(entry.Action, entry.RepeatDelta - (Time.time - entry.Time), entry.RepeatDelta);
            }
            try
            {
                entry.Action();
            } catch (Exception e)
            {
                // A throwing callback is logged and the loop goes on with the remaining due
                // entries.
                Debug.LogException(e);
            }
        }
    }

    public void AddAction(Action action, float deltaSeconds, float repeatDelta = float.NaN)
    {
        if (_entries == null)
            return;
        var time = Time.time + deltaSeconds;
        for (var i = _entries.Count-1; i >=0; --i)
            if (_entries[i].Time >= time)
            {
                _entries.Insert(i + 1, new ActionEntry() {Action = action, Time = time, RepeatDelta = repeatDelta});
                return;
            }
        _entries.Insert(0, new ActionEntry() {Action = action, Time = time, RepeatDelta = repeatDelta});
    }

    public bool RemoveFirstActionOccurrence(Action action)
    {
        // Scanning from the end removes the occurrence due soonest.
        for(var i = _entries.Count-1; i>=0; --i)
            if (_entries[i].Action == action)
            {
                _entries.RemoveAt(i);
                return true;
            }
        return false;
    }
    
    public bool RemoveAllActionOccurrences(Action action)
    {
        var found = false;
        for(var i = _entries.Count-1; i>=0; --i)
            if (_entries[i].Action == action)
            {
                _entries.RemoveAt(i);
                found = true;
            }
        return found;
    }

    public void Clear()
    {
        _entries.Clear();
    }

    private struct ActionEntry
    {
        public Action Action;
        public float Time;
        public float RepeatDelta;
    }
}
