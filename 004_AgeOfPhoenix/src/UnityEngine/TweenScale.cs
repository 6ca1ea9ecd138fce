/*
 * Lerps the local scale between from and to. Begin reuses or adds the component through UITweener,
 * then sets the ends, delay and curve over the defaults the base has just reset.
 */
namespace UnityEngine
{
    /// <summary>
    /// Tweens the local scale.
    /// </summary>
    public class TweenScale : UITweener
    {
        public Vector3 from = Vector3.one;
        public Vector3 to = Vector3.one;

        public static TweenScale Begin(GameObject go, float duration, Vector3 from, Vector3 to, float delay, AnimationCurve curve)
        {
            TweenScale tween = Begin<TweenScale>(go, duration);
            tween.from = from;
            tween.to = to;
            tween.delay = delay;
            tween.animationCurve = curve;
            // Shows the start scale at once, so the object does not keep its old scale while the
            // delay runs.
            tween.OnUpdate(0f);
            return tween;
        }

        public static void Stop(GameObject go)
        {
            Stop<TweenScale>(go);
        }

        protected override void OnUpdate(float factor)
        {
            transform.localScale = Vector3.Lerp(from, to, factor);
        }
    }
}
