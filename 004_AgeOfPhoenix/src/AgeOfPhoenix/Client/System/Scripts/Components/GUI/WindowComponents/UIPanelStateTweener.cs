/*
 * Moves its object through a serialized list of target positions, one tweened step per
 * PlayNextState call, and wraps back to the first entry after the last.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.WindowComponents
{
    public class UIPanelStateTweener : MonoBehaviour
    {
        [SerializeField]
        List<State> _states;

        State _currentState;

        [global::System.Serializable]
        public class State
        {
            public UITweener.Method Ease;
            public float Duration = 0.3f;
            public Vector3 ToPosition = Vector3.zero;
        }

        void Start()
        {
            try
            {
                // An empty list throws here; the exception is logged and _currentState stays null.
                _currentState = _states[0];
            }
            catch (global::System.Exception ex)
            {
                Debug.LogException(ex);
                Debug.LogError("List of possible states is empty");
            }
        }

        public void PlayNextState()
        {
            // IndexOf gives -1 for a null current state, which leads to index 0; otherwise this
            // takes the next entry and wraps to 0 past the end.
            var currentStateIndex = _states.IndexOf(_currentState) + 1;
            _currentState = _states[currentStateIndex >= _states.Count ? 0 : currentStateIndex];
        
            var tween = TweenPosition.BeginForRectTransform(this.gameObject, _currentState.Duration, _currentState.ToPosition);
            tween.method = _currentState.Ease;
        }
    }
}
