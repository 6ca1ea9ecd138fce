/*
 * Shows a collapsible list of widgets for the game's active timers. Timer ids come from the
 * initial list in Start and from the timer manager's change events, and they first go into a
 * pending set. Update retries InitTimer for each pending id every frame until it reports the id
 * handled. Built widgets live in _timers keyed by id, and every add or removal restarts
 * CalculateContainerSize, which sizes the scroll area or, when collapsed, refreshes the summary
 * row. HidePanel and ShowPanel tween between the full list and the one-row summary, and IsRestored
 * records which mode is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.GarvoBex.Client.Assets.System.Scripts.Components.GUI
{
    public class TopTimersUIPanel : UIController
    {
        #region Serialized
        [SerializeField]
        private AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget _timerPrefab;
        [SerializeField]
        private RectTransform _timersContainer;
        [SerializeField]
        float _itemHeight = 100f;
        [SerializeField]
        private RectTransform _scrollRectTransform;
        [SerializeField]
        private RectTransform _viewportTransform;
        [SerializeField]
        private float _maxHeight;
        [SerializeField]
        private AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget _summaryPrefab;

        [SerializeField]
        Text _summaryText;
        #endregion

        /// <summary>
        /// Ids that already have a widget; the height, tween time and summary count all use the
        /// size of this map.
        /// </summary>
        private readonly Dictionary<TimerId, AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget> _timers = new Dictionary<TimerId, AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget>();
        /// <summary>
        /// Ids still waiting for a widget; they stay here while InitTimer returns false, so Update
        /// can try again.
        /// </summary>
        private readonly HashSet<TimerId> _newTimers = new HashSet<TimerId>();
        private RectTransform _rectTransform;
        /// <summary>
        /// True while the full list is shown and false while only the summary row is.
        /// </summary>
        bool IsRestored { get; set; }

        [SerializeField]
        public Transform _buttonHide;

        #region Lifecycle

        private void Start()
        {
            // Set before the first CalculateContainerSize pass, so the panel opens showing the
            // full list.
            IsRestored = true;

            _rectTransform = GetComponent<RectTransform>();
            // Both subscriptions are tied to Game.Lifetime rather than to this component.
            Game.Timers.ListenTimerChange(Game.Lifetime, OnTimerChange);
            Game.UI.Manager.SubscribeOnClose(Game.Lifetime, OnUIClose);

            // This only queues the ids; Update builds the widgets afterwards.
            foreach (var timer in Game.Timers.GetAllTimers())
                AddTimer(timer.Id);
            // The coroutine is started by name, so the string must match CalculateContainerSize;
            // with no widgets yet, this first pass hides the scroll area.
            StartCoroutine("CalculateContainerSize");
        }

        void OnTimerChange(TimerId timerId, TimerManager.TimerAction timerAction)
        {
            // Added only queues the id, Updated gives a pending id an immediate try, and Finished
            // removes it; any other action value throws.
            switch (timerAction)
            {
                case TimerManager.TimerAction.Added:
                    AddTimer(timerId);
                    break;
                case TimerManager.TimerAction.Updated:
                    UpdateTimer(timerId);
                    break;
                case TimerManager.TimerAction.Finished:
                    DeleteTimer(timerId);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("action", timerAction, null);
            }
            
        }

        void OnUIClose()
        {
            // Widgets are refreshed only once the last open UI controller has closed.
            if (Game.UI.Manager.HasActiveController)
                return;

            foreach (var pair in _timers)
                pair.Value.Refresh();
        }

        /// <summary>
        /// The listed kinds are never shown in this panel, and every other kind is allowed.
        /// </summary>
        private bool CanAddTimer(TimerKind timerKind)
        {
            switch (timerKind)
            {
                case TimerKind.Production:
                case TimerKind.HealTimer:
                case TimerKind.HealHero:
                case TimerKind.BuildTrap:
                case TimerKind.TrapHealth:
                case TimerKind.TrainTimer:
                case TimerKind.Promotion:
                case TimerKind.ShieldCooldown:
                    return false;
            }
            return true;
        }

        private void AddTimer(TimerId timerId)
        {
            // A timer that already has a widget is ignored, and the HashSet absorbs repeated adds
            // of an id that is already pending.
            if (_timers.ContainsKey(timerId))
                return;

            _newTimers.Add(timerId);
        }

        private void UpdateTimer(TimerId timerId)
        {
            // An update for a pending id tries to build its widget at once; for an id with a
            // widget, AddTimer ignores it, and an unknown id gets queued.
            if (_newTimers.Contains(timerId))
            {
                if (InitTimer(timerId))
                    _newTimers.Remove(timerId);
                return;
            }

            AddTimer(timerId);
        }

        private void DeleteTimer(TimerId timerId)
        {
            // Clearing the pending entry first covers timers that finish before their widget was
            // ever built.
            _newTimers.Remove(timerId);
            AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget widget;
            if (!_timers.TryGetValue(timerId, out widget)) return;
            _timers.Remove(timerId);
            Destroy(widget.gameObject);
            StartCoroutine("CalculateContainerSize");
        }

        /// <summary>
        /// Returns true when the id needs no more tries, either because a widget was made or
        /// because a march in an unshown state was found; false keeps it pending. Excluded kinds
        /// return false, so they are retried every frame until their Finished event removes them.
        /// </summary>
        private bool InitTimer(TimerId timerId)
        {
            var timer = Game.Timers.GetTimerInfo(timerId);
            var timerKind = timer == null ? 0 : timer.TimerKind;
            if (!CanAddTimer(timerKind))
                return false;

            var inverse = false;
            if (timer.TimerKind == TimerKind.MarchTimer)
            {
                var march = Game.State.MapManager.Context.UserMarches.GetMarchWithTimer(timerId);
                if (march == null)
                    return false;
                // Marches moving backward, in the kill-count state or gathering count as handled
                // without a widget, so they leave the pending set.
                if (march.MarchState == (int)MarchState.MovingBackward || march.MarchState == (int)MarchState.MARCH_STATE_KILL_COUNT || march.MarchState == (int)MarchState.Gathering)
                    return true;
                // Only a forward-moving march is inverted; any other remaining state keeps the
                // normal direction.
                inverse = march.MarchState == (int)MarchState.MovingForward;
            }
            else if (timer.TimerKind == TimerKind.BuildTimer)
            {
                var cell = Game.State.City.GetCellWithTimer(timerId);
                // The city cell may not be known yet; returning false lets Update try again next
                // frame.
                if (cell == null)
                    return false;

                if (cell.State == BuildingCellState.Upgrading)
                    inverse = true;
            }

            // The prefab is made inactive so its clone starts inactive, and Initialize and Inverse
            // are applied before SetActive(true) activates the clone.
            _timerPrefab.gameObject.SetActive(false);

            var widget = Instantiate(_timerPrefab);
            // Passing false keeps the prefab's local layout values instead of its world position.
            widget.transform.SetParent(_timersContainer, false);
            widget.Initialize(timerId);
            widget.Inverse = inverse;
            widget.gameObject.SetActive(true);
            _timers.Add(timerId, widget);
            StartCoroutine("CalculateContainerSize");
            return true;
        }

        private void Update()
        {
            if (_newTimers.Count == 0)
                return;
            // ToArray copies the set, because removing from a HashSet while enumerating it would
            // throw.
            foreach (var timerId in _newTimers.ToArray())
            {
                if (InitTimer(timerId))
                    _newTimers.Remove(timerId);
            }
        }
        #endregion

        IEnumerator CalculateContainerSize()
        {
            // Waits for the end of the frame so that widgets created or destroyed this frame have
            // gone through layout.
            yield return new WaitForEndOfFrame();

            if (_timers.Count == 0)
            {
                _summaryPrefab.gameObject.SetActive(false);
                _scrollRectTransform.gameObject.SetActive(false);
                yield break;
            }

            _scrollRectTransform.gameObject.SetActive(true);
            // The viewport and hide button show only in restored mode, and the summary row shows
            // only in collapsed mode.
            _viewportTransform.gameObject.SetActive(IsRestored);
            _buttonHide.gameObject.SetActive(IsRestored);
            _summaryPrefab.gameObject.SetActive(!IsRestored);

            if (!IsRestored)
            {
                UpdateSummaryPanel();
                yield break;
            }

            // Height grows by one item per timer up to _maxHeight; with _itemHeight 100 and
            // _maxHeight 250, two timers give 200 and four give 250, and the rest scrolls.
            float size = Mathf.Min(_timers.Count * _itemHeight, _maxHeight);
            _scrollRectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, size);

            var sizeDelta = _rectTransform.sizeDelta;
            // Setting the width one unit larger and then back leaves the size unchanged, but it
            // assigns sizeDelta twice, which marks this RectTransform as changed.
            _rectTransform.sizeDelta = sizeDelta + new Vector2(1, 0);
            _rectTransform.sizeDelta = sizeDelta;
        }

        public void HidePanel()
        {
            // The collapsed flag and controls change only when the tween completes, in
            // SwitchToSummary.
            var timeEn = GetTwenTime();
            var sizeDelta = _scrollRectTransform.sizeDelta;
            sizeDelta.y = _itemHeight;
            _scrollRectTransform.DOSizeDelta(sizeDelta, timeEn).OnComplete(SwitchToSummary);
        }

        public void ShowPanel()
        {
            var timeEn = GetTwenTime();
            
            // Uses the same capped height formula as CalculateContainerSize.
            var height = Mathf.Min(_timers.Count * _itemHeight, _maxHeight);
            var sizeDelta = _scrollRectTransform.sizeDelta;
            sizeDelta.y = height;
            _scrollRectTransform.DOSizeDelta(sizeDelta, timeEn);
            _buttonHide.gameObject.SetActive(true);
            _viewportTransform.gameObject.SetActive(true);

            _summaryPrefab.gameObject.SetActive(false);

            // Unlike HidePanel, this sets the restored state at once, before the tween ends.
            IsRestored = true; 
        }

        float GetTwenTime()
        {
            // Allows 0.1 seconds per timer: five timers give a 0.5 s tween, and no timers give an
            // instant one.
            return (_timers.Count * 0.1f);
        }

        void SwitchToSummary()
        {
            IsRestored = false;
            _buttonHide.gameObject.SetActive(false);
            _viewportTransform.gameObject.SetActive(false);
            _summaryPrefab.gameObject.SetActive(true);
            UpdateSummaryPanel();
        }

        /// <summary>
        /// Ranks timers by seconds to finish minus boost seconds. Because of &gt;=, a later timer
        /// with an equal value replaces an earlier one, and ids without timer info are skipped.
        /// Returns null when none remain.
        /// </summary>
        TimerInfo GetMinTimer()
        {
            TimerInfo minTimer = null;
            foreach (var pair in _timers)
            {
                var serverTimer = Game.Timers.GetTimerInfo(pair.Key);
                if (serverTimer == null)
                    continue;

                if (minTimer == null || minTimer.SecondsToFinish(Game.TimeSource.Now) - minTimer.BoostSeconds >= serverTimer.SecondsToFinish(Game.TimeSource.Now) - serverTimer.BoostSeconds)
                    minTimer = serverTimer;
            }
            return minTimer;
        }

        void UpdateSummaryPanel()
        {
            if (IsRestored)
                return;

            // Show timer preview
            var minServerTimer = GetMinTimer();
            if (minServerTimer != null)
            {
                _summaryPrefab.Initialize(minServerTimer.Id);
                // The id came from the keys of _timers, so this lookup finds its widget, and the
                // summary copies that widget's direction.
                _summaryPrefab.Inverse = _timers[minServerTimer.Id].Inverse;
                _summaryPrefab.MakeBindReadyAndRebindAll();
            }

            
            // The text is the localized label, a colon, then the number of widgets, for example
            // label:3.
            _summaryText.text = ScriptLocalization.ActiveLadder_Category + ":" + _timers.Count;
        }
    }
}
