/*
 * Lerps a number between from and to at each update and passes it to onValueChanged; no component
 * is touched.
 */
using System;

namespace UnityEngine
{
    /// <summary>
    /// Tweens a number and hands each value to onValueChanged.
    /// </summary>
    public class TweenValue : UITweener
    {
        public float from;
        public float to;
        public Action<float> onValueChanged;

        public static TweenValue Begin(GameObject go, float duration, float from, float to)
        {
            TweenValue tween = Begin<TweenValue>(go, duration);
            tween.from = from;
            tween.to = to;
            // Any listener from an earlier run is cleared, so set onValueChanged after Begin;
            // until then, values go unreported.
            tween.onValueChanged = null;
            return tween;
        }

        protected override void OnUpdate(float factor)
        {
            if (onValueChanged != null)
                onValueChanged(Mathf.Lerp(from, to, factor));
        }
    }
}
