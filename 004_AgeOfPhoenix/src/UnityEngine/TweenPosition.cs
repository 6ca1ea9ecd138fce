namespace UnityEngine
{
    /// <summary>
    /// Tweens a RectTransform's anchored position.
    /// </summary>
    public class TweenPosition : UITweener
    {
        public Vector3 from;
        public Vector3 to;

        /// <summary>
        /// Runs from where the rect is now to the given position.
        /// </summary>
        public static TweenPosition BeginForRectTransform(GameObject go, float duration, Vector3 to)
        {
            TweenPosition tween = Begin<TweenPosition>(go, duration);
            tween.from = ((RectTransform)go.transform).anchoredPosition;
            tween.to = to;
            return tween;
        }

        protected override void OnUpdate(float factor)
        {
            ((RectTransform)transform).anchoredPosition = Vector3.Lerp(from, to, factor);
        }
    }
}
