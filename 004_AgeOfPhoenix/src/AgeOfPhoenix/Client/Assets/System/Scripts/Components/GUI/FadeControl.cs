/*
 * Slides a RectTransform away from its recorded start position along one border, by Size times a
 * fade value that runs from 0 (at the start position) to 1 (fully shifted). FadeIn and FadeOut
 * stop any running fade and record the start position on first use. They then either snap straight
 * to the target when the object is inactive, or run a coroutine that eases toward it each frame
 * and passes every step to an optional parallel callback. OnDisable finishes an interrupted fade
 * at its target, and size changes re-place the rect while no fade runs. Instances list themselves
 * in AllList from Awake to OnDestroy (if AddToGlobalList is set) and in ActiveList while enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    [RequireComponent(typeof(RectTransform))]
    public class FadeControl : UIBehaviour
    {
        [SerializeField] private BorderAlignment _align;
        [SerializeField] private float _size;
        [SerializeField] private bool _resizable;

        public float Size
        {
            // With resizing on, the rect's height is added to the fixed size, e.g. _size 20 and
            // sizeDelta.y 100 give an offset of 120 at full fade.
            get { return _size + (_resizable ? _rectTransform.sizeDelta.y : 0f); }
        }
        /// <summary>
        /// Last requested end value; OnDisable jumps to it if a fade is cut short.
        /// </summary>
        private float _target;
        /// <summary>
        /// Current fade value, kept within 0..1; it drives both the position and the parallel
        /// callback.
        /// </summary>
        private float _currentFadeVal;
        private Coroutine _fadeCoroutine;
        private Vector3 _startPosition;
        private RectTransform _rectTransform;
        /// <summary>
        /// The start position is captured once, so later fades keep measuring from the same anchor
        /// instead of from wherever the rect sits mid-fade.
        /// </summary>
        private bool _hasStartPosition;

        [SerializeField]
        private bool AddToGlobalList = true;

        public static readonly List<FadeControl> ActiveList = new List<FadeControl>();
        public static readonly List<FadeControl> AllList = new List<FadeControl>();

        protected override void Awake()
        {
            base.Awake();
            if (AddToGlobalList)
            {
                AllList.Add(this);
            }
        }

        protected override void OnDestroy()
        {
            AllList.Remove(this);
            base.OnDestroy();
        }

        protected override void OnEnable()
        {
            ActiveList.Add(this);
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            ActiveList.Remove(this);
            if (_fadeCoroutine != null)
            {
                // A fade cut short by disabling is finished at once, and its handle is cleared so
                // that size changes reposition the rect again.
                _currentFadeVal = _target;
                _rectTransform.localPosition = GetPosition(_target);
                _fadeCoroutine = null;
            }
            base.OnDisable();
        }

        protected override void Start()
        {
            base.Start();
            _rectTransform = GetComponent<RectTransform>();
            // If FadeIn or FadeOut already ran before Start, the position recorded then is kept.
            EnsureStartPosition();
        }

        private void EnsureStartPosition()
        {
            if (_hasStartPosition)
            {
                return;
            }
            UIUtils.FindAndSet(ref _rectTransform, gameObject);
            _startPosition = _rectTransform.localPosition;
            _hasStartPosition = true;
        }

        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            // Runs only when idle and after the rect is known; reapplying the current value keeps
            // the offset right when a resizable Size changes.
            if (_fadeCoroutine == null && _rectTransform != null)
            {
                _rectTransform.localPosition = GetPosition(_currentFadeVal);
            }
        }

        private Action<float> _parralelFadeAction;

        public void SetParralelAction(Action<float> parralelFadeAction)
        {
            _parralelFadeAction = parralelFadeAction;
        }

        public int FadePosition()
        {
            // Rounds to the nearer end, e.g. 0.4 gives 0 and 0.6 gives 1.
            return Mathf.RoundToInt(_currentFadeVal);
        }

        public void FadeIn()
        {
            if (_fadeCoroutine != null)
            {
                StopCoroutine(_fadeCoroutine);
            }
            UIUtils.FindAndSet(ref _rectTransform, gameObject);
            EnsureStartPosition();
            // Unity cannot start a coroutine on an inactive GameObject, so the rect is placed at
            // the end state directly.
            if (!gameObject.activeInHierarchy)
            {
                _currentFadeVal = 0;
                _rectTransform.localPosition = GetPosition(0);
            }
            else
            {
                _fadeCoroutine = StartCoroutine(Fade(0));
            }
            _target = 0;
        }

        public void FadeOut()
        {
            if (_fadeCoroutine != null)
            {
                StopCoroutine(_fadeCoroutine);
            }
            UIUtils.FindAndSet(ref _rectTransform, gameObject);
            EnsureStartPosition();
            if (!gameObject.activeInHierarchy)
            {
                _currentFadeVal = 1;
                _rectTransform.localPosition = GetPosition(1);
            }
            else
            {
                _fadeCoroutine = StartCoroutine(Fade(1));
            }
            _target = 1;
        }

        private IEnumerator Fade(float target, float speed = 7f)
        {
            // Each frame moves a fraction deltaTime*speed of the remaining distance: at 60 fps
            // that is about 0.117, so from 0 toward 1 the value goes 0.117, 0.22, 0.31 and so on,
            // slowing as it nears the target.
            while (!Mathf.Approximately(_currentFadeVal, target))
            {
                _currentFadeVal = Mathf.Lerp(_currentFadeVal, target, Time.deltaTime * speed);
                _currentFadeVal = Mathf.Clamp01(_currentFadeVal);
                _rectTransform.localPosition = GetPosition(_currentFadeVal);
                if (_parralelFadeAction != null)
                {
                    _parralelFadeAction(_currentFadeVal);
                }
                yield return null;
            }
            // The easing only approaches the target, so the value and position are set to it
            // exactly before the handle is cleared.
            _currentFadeVal = target;
            _rectTransform.localPosition = GetPosition(target);
            _fadeCoroutine = null;
        }

        private Vector3 GetPosition(float fade)
        {
            // Bottom and Left subtract the offset and Top and Right add it, e.g. Top with Size 120
            // at fade 0.5 gives start + (0, 60, 0); any other alignment leaves the rect where it
            // is.
            switch (_align)
            {
                case BorderAlignment.Bottom:
                    return _startPosition - (new Vector3(0, Size * fade, 0));
                case BorderAlignment.Left:
                    return _startPosition - (new Vector3(Size * fade, 0, 0));
                case BorderAlignment.Top:
                    return _startPosition + (new Vector3(0, Size * fade, 0));
                case BorderAlignment.Right:
                    return _startPosition + (new Vector3(Size * fade, 0, 0));
                default:
                    return _rectTransform.localPosition;
            }
        }
    }
}
