/*
 * Animates the X scale of a target transform open or closed to match a bound bool. Bind records
 * the wanted state and restarts a coroutine. The coroutine waits one frame, then tweens the scale
 * from where it is now to 1 or 0. Disabling the component stops any running animation and
 * collapses the scale to 0, so the next enable always grows from closed.
 */
using System;
using System.Collections;
using Binding;
using UnityEngine;
using Utils;
using Utils.Tweens;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    [BindTo(typeof(bool))]
    public class TownTopUIPanelQuestAnimationBinder : ABinder
    {
        private enum State
        {
            Open,
            Close,
        }

        [SerializeField] private Transform      _targetTransform;
        [SerializeField] private AnimationCurve _openCurve;
        [SerializeField] private AnimationCurve _closeCurve;
        [SerializeField] private float          _openTime = 1f;
        [SerializeField] private float          _closeTime = 0.25f;
        /// <summary>
        /// A single tween is reused: each run resets it with the current scale, the target, the
        /// duration and the curve.
        /// </summary>
        private readonly         Tween          _tween = new Tween(0, 1, 1f, ratio => ratio);
        /// <summary>
        /// Passed by ref to Init in Awake; Bind reads it to get the current bool.
        /// </summary>
        private                  Func<bool>     _getter;
        private                  State          _state;
        private                  Coroutine      _animationCoroutine;

        protected override void Bind(bool init)
        {
            var value = _getter();
            // Only the state is stored here; the scale change happens in the coroutine.
            _state = value ? State.Open : State.Close;

            StopLazyAnimation();
            StartLazyAnimation();
        }

        private void Awake()
        {
            Init(ref _getter, true);
        }

        protected override void OnDisable()
        {
            StopLazyAnimation();
            // Resetting to 0 on disable makes an open bind after re-enabling animate the full open
            // time.
            ToInitState();
            base.OnDisable();
        }

        private void ToInitState()
        {
            _targetTransform.localScale = _targetTransform.localScale.SetX(0);
        }

        private void StopLazyAnimation()
        {
            if (_animationCoroutine != null) {
                StopCoroutine(_animationCoroutine);
                _animationCoroutine = null;
            }
        }

        private void StartLazyAnimation()
        {
            StopLazyAnimation();

            // StartCoroutine needs an active component; when inactive, the state waits until the
            // next Bind.
            if (isActiveAndEnabled) {
                _animationCoroutine = StartCoroutine(StartAnimation());
            }
        }

        private IEnumerator StartAnimation()
        {
            yield return null;

            switch (_state) {
                case State.Open:
                {
                    // Duration scales with the distance left, so a partial animation keeps the
                    // same speed. With _openTime 1 and scale 0.4, the open run lasts 0.6 s. Max
                    // guards against a negative time when the scale is above 1.
                    var ratio  = 1 - _targetTransform.localScale.x;
                    _tween.Reset(_targetTransform.localScale.x, 1, Mathf.Max(0, _openTime * ratio), _openCurve.Evaluate);
                }
                    break;

                case State.Close:
                {
                    // With scale 0.4 and _closeTime 0.25, closing lasts 0.1 s.
                    var ratio = _targetTransform.localScale.x;
                    _tween.Reset(_targetTransform.localScale.x, 0, Mathf.Max(0, _closeTime * ratio), _closeCurve.Evaluate);
                }
                    break;
            }

            while (true) {
                _tween.AdvanceTime(Time.deltaTime);
                _targetTransform.localScale = _targetTransform.localScale.SetX(_tween.Value);
                // The value is written before this check, so the final tween value is always
                // applied, even for a zero-length tween.
                if (_tween.IsComplete)
                    break;

                yield return null;
            }
        }
    }
}
