/*
 * Shows a scrollable list of timer widgets with a fade toggle and top and bottom scroll shadows.
 * Timer ids from the initial list and from change events are queued in _newTimers, and Update
 * keeps calling InitTimer for each until it reports the id handled; built widgets are kept in
 * _timers. Each add or removal restarts RecalculatePanel, which sizes the scroll view to the
 * content, capped at _maxHeight, and notifies bindings. The shadow colors are re-raised when
 * OnScrollviewValueChanged is called, and the fade button shows after a widget is added and is
 * hidden when the last one is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using I2.Loc;
using Utils;
using MelteLio.StrategyX.Common.Api;

    public class TimersUIPanel : UIController
    {
        #region Serialized

        [SerializeField] private AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget _timerPrefab;
        [SerializeField] private RectTransform _timersContainer;
        [SerializeField] private FadeControl _fadeControl;
        [SerializeField] private GameObject _fadeButton;
        [SerializeField] private RectTransform _fadeArrow;
        [SerializeField] private RectTransform _scrollview;
        [SerializeField] private float _maxHeight;


        #endregion

        private readonly Dictionary<TimerId, AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget> _timers = new Dictionary<TimerId, AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget>();
        private readonly HashSet<TimerId> _newTimers = new HashSet<TimerId>();

        private RectTransform rectTrans;
        private ScrollRect _scrollrect;

        [Bindable]
        bool ShowScrollviewElements
        {
            // True when the content is taller than _maxHeight, so the list has to scroll.
            get { return _timersContainer.rect.height > _maxHeight; }
        }

        [Bindable]
        Color ShadowTopColor
        {
            // With p as verticalNormalizedPosition (1 at the top, 0 at the bottom), alpha is 1 -
            // p³: p 1 gives 0, p 0.5 gives 0.875, and p 0 gives 1.
            get { return Color.white.WithAlpha(1f - Mathf.Pow(_scrollrect.verticalNormalizedPosition, 3f)); }
        }

        [Bindable]
        Color ShadowDownColor
        {
            // Alpha is the cube root of p: p 1 gives 1, p 0.5 gives about 0.79, and p 0 gives 0,
            // so this shadow fades opposite to the top one.
            get { return Color.white.WithAlpha(Mathf.Pow(_scrollrect.verticalNormalizedPosition, 1f / 3f)); }
        }

        #region Lifecycle

        private void Start()
        {
            rectTrans = GetComponent<RectTransform>();
            // _scrollrect is set only here, so the shadow getters must not be read before Start.
            _scrollrect = _scrollview.GetComponent<ScrollRect>();
            Game.Timers.ListenTimerChange(Game.Lifetime, RenewWidgetsOnTimerChange);
            Game.UI.Manager.SubscribeOnClose(Game.Lifetime, OnUIClose);

            // This handler on the static event is removed in OnDestroy, so a destroyed panel is no
            // longer called.
            LocalizationManager.OnLocalizeEvent += UpdateTimersLocalization;

            if (_fadeControl != null)
                _fadeControl.SetParralelAction(fadeValue =>
                {
                    // A fadeValue of 0 gives 90°, 0.5 gives 180° and 1 gives 270°, turning the
                    // arrow half a turn across the fade.
                    var angle = 90 + fadeValue * 180;
                    _fadeArrow.rotation = Quaternion.Euler(180, 180, angle);
                });

            foreach (var timer in Game.Timers.GetAllTimers())
                AddTimer(timer.Id);
            // Starts hidden; InitTimer shows it once Update has built a widget.
            _fadeButton.SetActive(false);
            RebindAll();
        }

        void OnUIClose()
        {
            if (Game.UI.Manager.HasActiveController)
                return;

            foreach (var pair in _timers)
                pair.Value.Refresh();
        }

        private void UpdateTimersLocalization()
        {
            foreach (var pair in _timers)
            {
                pair.Value.UpdateKindLocalization();
            }
        }

        /// <summary>
        /// Returns true once the id needs no retry: a widget was made, its kind is one this panel
        /// skips, or its march is in a state without a widget. It returns false when the march or
        /// city cell is not found yet, which keeps the id pending.
        /// </summary>
        private bool InitTimer(TimerId timerId)
        {
            var timer = Game.Timers.GetTimerInfo(timerId);
            switch (Game.Timers.GetTimerInfo(timerId).TimerKind)
            {
                case TimerKind.Production:
                case TimerKind.HealTimer:
                case TimerKind.HealHero:
                case TimerKind.BuildTrap:
                case TimerKind.TrapHealth:
                case TimerKind.TrainTimer:
                case TimerKind.Promotion:
                case TimerKind.ShieldCooldown:
                    return true;
            }

            var inverse = false;
            if (timer.TimerKind == TimerKind.MarchTimer)
            {
                var march = Game.State.MapManager.Context.UserMarches.GetMarchWithTimer(timerId);
                if (march == null)
                    return false;
                // Marches moving backward, in the kill-count state or gathering count as handled
                // with no widget.
                if (march.MarchState == (int)MarchState.MovingBackward || march.MarchState == (int)MarchState.MARCH_STATE_KILL_COUNT || march.MarchState == (int)MarchState.Gathering)
                    return true;
                inverse = march.MarchState == (int)MarchState.MovingForward;
            }
            else if (timer.TimerKind == TimerKind.BuildTimer)
            {
                // For build timers, the widget is inverted only while the cell is upgrading.
                var cell = Game.State.City.GetCellWithTimer(timerId);
                if (cell == null)
                    return false;

                if (cell.State == BuildingCellState.Upgrading)
                    inverse = true;
            }

            // The clone inherits the inactive state, so Initialize and Inverse run before it is
            // activated.
            _timerPrefab.gameObject.SetActive(false);
            var instanceTimer = Instantiate(_timerPrefab);
            instanceTimer.transform.SetParent(_timersContainer, false);
            instanceTimer.Initialize(timerId);
            instanceTimer.Inverse = inverse;
            instanceTimer.gameObject.SetActive(true);
            _timers.Add(timerId, instanceTimer);
            // Shows the fade button if it is hidden, now that a widget has been added.
            if (!_fadeButton.activeSelf && _timers.Count >= 0)
            {
                _fadeButton.SetActive(true);
            }
            StartCoroutine("RecalculatePanel");
            return true;
        }

        private void AddTimer(TimerId timerId)
        {
            if (_timers.ContainsKey(timerId))
                return;

            _newTimers.Add(timerId);
        }

        private void DeleteTimer(TimerId timerId)
        {
            _newTimers.Remove(timerId);
            AgeOfPhoenix.Client.System.Scripts.Components.TimerWidget widget;
            if (!_timers.TryGetValue(timerId, out widget)) return;
            _timers.Remove(timerId);
            Destroy(widget.gameObject);
            // When the last widget goes, the arrow is reset to the angle for fade value 0 and the
            // fade button is hidden.
            if (_timers.Count == 0)
            {
                _fadeArrow.rotation = Quaternion.Euler(180, 180, 90);
                _fadeButton.SetActive(false);
            }
            StartCoroutine("RecalculatePanel");
        }

        private void UpdateTimer(TimerId timerId)
        {
            if (_newTimers.Contains(timerId))
            {
                if (InitTimer(timerId))
                    _newTimers.Remove(timerId);
                return;
            }

            AddTimer(timerId);
        }

        private void Update()
        {
            if (_newTimers.Count == 0)
                return;

            // Iterates over a copy, because the loop removes entries from the set.
            foreach (var timerId in _newTimers.ToArray())
            {
                if (InitTimer(timerId))
                    _newTimers.Remove(timerId);
            }
        }

        #endregion

        private void RenewWidgetsOnTimerChange(TimerId timerId,
            TimerManager.TimerAction action)
        {
            // Added only queues the id, Updated tries a pending id at once, and Finished removes
            // it; unknown actions throw.
            switch (action)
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
                    throw new ArgumentOutOfRangeException("action", action, null);
            }
        }

        public void Fade()
        {
            if (_fadeControl == null)
                return;

            // A fade position of exactly 1 calls FadeIn; any other value, including one mid-fade,
            // calls FadeOut.
            if (_fadeControl.FadePosition() == 1)
                _fadeControl.FadeIn();
            else
                _fadeControl.FadeOut();
        }


        IEnumerator RecalculatePanel()
        {
            // Waits for the end of the frame so the container's rect reflects this frame's added
            // or removed widgets.
            yield return new WaitForEndOfFrame();
            // Width follows the content, and height is capped: content 450 high with _maxHeight
            // 300 gives 300, which leaves the rest to scroll.
            _scrollview.sizeDelta = new Vector2(_timersContainer.rect.width,
                Mathf.Min(_timersContainer.rect.height, _maxHeight));
            // Moves the content back to its anchored origin, so the list returns to its start
            // after every change.
            _timersContainer.anchoredPosition = Vector3.zero;
            // Lets bound views re-read ShowScrollviewElements now that the content height may have
            // changed.
            RaisePropertyChanged("ShowScrollviewElements");
        }

        public void OnScrollviewValueChanged()
        {
            // Both shadow colors depend on the scroll position, so both are raised.
            RaisePropertyChanged("ShadowTopColor");
            RaisePropertyChanged("ShadowDownColor");
        }

        void OnDestroy()
        {
            LocalizationManager.OnLocalizeEvent -= UpdateTimersLocalization;
        }

    }
