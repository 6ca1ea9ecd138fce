using System;

namespace UnityEngine
{
    /// <summary>
    /// Base of the tweens: after delay seconds it runs from the start value to the end value over
    /// duration seconds, shaped by the curve when one is set, else by the method, then calls
    /// onFinishedAction and, when set to, removes itself. With loop it starts over instead.
    /// </summary>
    public abstract class UITweener : MonoBehaviour
    {
        /// <summary>
        /// The easing applied to the tween when no curve is set.
        /// </summary>
        public enum Method
        {
            Linear,
            EaseIn,
            EaseOut,
            EaseInOut
        }

        public Method method = Method.Linear;
        public AnimationCurve animationCurve;
        public float duration = 1f;
        public float delay;
        public bool loop;
        public Action onFinishedAction;

        private float _time;
        private bool _autoDestroy;

        public UITweener SetAutoDestroy(bool autoDestroy)
        {
            _autoDestroy = autoDestroy;
            return this;
        }

        /// <summary>
        /// The start (0) to end (1) value at that factor.
        /// </summary>
        protected abstract void OnUpdate(float factor);

        /// <summary>
        /// The tween of that type on the object, added when missing, reset and started over
        /// duration seconds; a running one restarts.
        /// </summary>
        protected static T Begin<T>(GameObject go, float duration) where T : UITweener
        {
            T tween = go.GetComponent<T>();
            if (tween == null)
                tween = go.AddComponent<T>();
            tween.duration = duration;
            tween.delay = 0f;
            tween.loop = false;
            tween.method = Method.Linear;
            tween.animationCurve = null;
            tween.onFinishedAction = null;
            tween._autoDestroy = false;
            tween._time = 0f;
            tween.enabled = true;
            return tween;
        }

        /// <summary>
        /// Stops the tween of that type on the object where it is; nothing is reset.
        /// </summary>
        protected static void Stop<T>(GameObject go) where T : UITweener
        {
            T tween = go.GetComponent<T>();
            if (tween != null)
                tween.enabled = false;
        }

        private void Update()
        {
            _time += Time.deltaTime;
            if (_time < delay)
                return;

            float factor = duration > 0f ? Mathf.Clamp01((_time - delay) / duration) : 1f;
            OnUpdate(Shape(factor));
            if (factor < 1f)
                return;

            if (loop)
            {
                _time = delay;
                return;
            }

            enabled = false;
            if (onFinishedAction != null)
                onFinishedAction();
            if (_autoDestroy)
                Destroy(this);
        }

        private float Shape(float factor)
        {
            if (animationCurve != null)
                return animationCurve.Evaluate(factor);

            switch (method)
            {
                case Method.EaseIn:
                    return factor * factor;
                case Method.EaseOut:
                    return 1f - (1f - factor) * (1f - factor);
                case Method.EaseInOut:
                    return factor * factor * (3f - 2f * factor);
                default:
                    return factor;
            }
        }
    }
}
