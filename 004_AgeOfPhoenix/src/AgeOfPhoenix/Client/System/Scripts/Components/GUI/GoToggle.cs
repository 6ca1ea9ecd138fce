/*
 * Builds custom toggles that switch between an "active" and an "inactive" GameObject, and a
 * binder-driven group that keeps one toggle per index on. A toggle registers with its group while
 * enabled. A click asks the group to switch to that toggle's index. The group applies the visual
 * states at the end of the frame and immediately writes the index through the bound setter. When
 * the bound getter changes, Bind pushes the new index back through SwitchTo. The _inGetter flag
 * stops that value being written straight back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    public class GoToggle : MonoBehaviour, IPointerClickHandler
    {
        [SerializeField]
        private GoToggleGroup _toggleGroup;
        [SerializeField]
        private int _toggleGroupIndex;

        [Group("States")]
        [SerializeField]
        private GameObject _active;
        [SerializeField]
        private GameObject _inactive;

        private bool _state;

        [Group("Events")]
        public Toggle.ToggleEvent OnValueChanged = new Toggle.ToggleEvent();
        public Button.ButtonClickedEvent OnActivate = new Button.ButtonClickedEvent();

        public int ToggleGroupIndex
        {
            get { return _toggleGroupIndex; }
        }

        /// <summary>
        /// With a group, the group decides every toggle's state; without one, the toggle simply
        /// flips itself.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (_toggleGroup != null)
            {
                _toggleGroup.SwitchTo(this);
            }
            else
            {
                SetState(!_state);
            }
        }

        internal void SetState(bool on)
        {
            _state = on;

            // Turning on shows the active object before hiding the inactive one; turning off
            // reverses that order.
            if (_state)
            {
                if (_active != null)
                {
                    _active.SetActive(_state);
                }

                if (_inactive != null)
                {
                    _inactive.SetActive(!_state);
                }
            }
            else
            {
                if (_inactive != null)
                {
                    _inactive.SetActive(!_state);
                }

                if (_active != null)
                {
                    _active.SetActive(_state);
                }
            }

            // OnValueChanged fires on every call, including repeated calls with the same value,
            // while OnActivate fires only when the state is on.
            OnValueChanged.Invoke(_state);
            if (_state)
            {
                OnActivate.Invoke();
            }
        }

        /// <summary>
        /// Initial visuals assume index 0 starts selected, before any group switch or binding runs.
        /// </summary>
        void Awake()
        {
            if (_active != null)
            {
                _active.SetActive(_toggleGroupIndex == 0);
            }

            if (_inactive != null)
            {
                _inactive.SetActive(!(_toggleGroupIndex == 0));
            }
        }

        void OnEnable()
        {
            // Only enabled toggles are in the group list, so a disabled toggle misses state
            // changes that happen while it is off.
            if (_toggleGroup != null)
            {
                _toggleGroup.AddToggle(this);
            }
        }

        void OnDisable()
        {
            if (_toggleGroup != null)
            {
                _toggleGroup.RemoveToggle(this);
            }
        }
    }

    [BindTo(typeof (int))]
    public class GoToggleGroup : ABinder
    {
        /// <summary>
        /// Bound accessors created in Awake; both stay null when no Target is set, and then the
        /// group works only through clicks.
        /// </summary>
        private Action<int> _setter;
        private Func<int> _getter;
        /// <summary>
        /// True only while Bind is applying the bound value, so SwitchTo does not write that same
        /// value back through the setter.
        /// </summary>
        private bool _inGetter;

        private List<GoToggle> _toggles = new List<GoToggle>(10);

        public void AddToggle(GoToggle toggle)
        {
            _toggles.Add(toggle);
        }

        public void RemoveToggle(GoToggle toggle)
        {
            _toggles.Remove(toggle);
        }

        public void SwitchTo(GoToggle goToggle)
        {
            SwitchTo(goToggle.ToggleGroupIndex);
        }

        public void SwitchTo(int index)
        {
            // Visual states change at the end of the frame, but the setter below runs immediately.
            StartCoroutine(SetStateDelayed(index));

            if(_setter != null && !_inGetter)
            {
                try
                {
                    _setter(index);
                }
                catch(Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        public void SwitchToDelayed(int index)
        {
            // Same as SwitchTo, but the delayed state update runs through Game.Run instead of this
            // component's own StartCoroutine.
            Game.Run(SetStateDelayed(index));
            if(_setter != null && !_inGetter)
            {
                try
                {
                    _setter(index);
                }
                catch(Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        protected override void Bind(bool init)
        {
            // Nothing to apply until Awake has created a getter.
            if (_getter == null) return;

            _inGetter = true;
            SwitchTo(_getter());
            _inGetter = false;
        }

        void Awake()
        {
            if(Target == null)
            {
                return;
            }
            this.Init<int>(out _getter, true);
            this.Init<int>(out _setter, false);
        }

        private IEnumerator SetStateDelayed(int index)
        {
            // Waiting lets toggles enabled during this frame register before states are applied.
            yield return new WaitForEndOfFrame();

            foreach (var toggle in _toggles)
            {
                // Each registered toggle is on only if its index matches. An index that no toggle
                // has turns all of them off.
                toggle.SetState(toggle.ToggleGroupIndex == index);
            }
        }
    }

}
