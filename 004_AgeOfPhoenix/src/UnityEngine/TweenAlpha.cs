/*
 * Fades a UI object by lerping alpha between from and to at the shaped factor UITweener hands
 * over. Begin reuses or adds the component, then sets the ends and loop over the defaults the base
 * has just reset.
 */
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Tweens the alpha of the object's graphic, or of its canvas group when it has no graphic.
    /// </summary>
    public class TweenAlpha : UITweener
    {
        public float from = 1f;
        public float to = 1f;

        public static TweenAlpha Begin(GameObject go, float duration, float from, float to, bool loop)
        {
            TweenAlpha tween = Begin<TweenAlpha>(go, duration);
            tween.from = from;
            tween.to = to;
            tween.loop = loop;
            // Applies the start alpha at once, so nothing shows the old alpha while the tween
            // waits for its first Update.
            tween.OnUpdate(0f);
            return tween;
        }

        public static void Stop(GameObject go)
        {
            Stop<TweenAlpha>(go);
        }

        protected override void OnUpdate(float factor)
        {
            float alpha = Mathf.Lerp(from, to, factor);
            Graphic graphic = GetComponent<Graphic>();
            // A Graphic takes precedence over a CanvasGroup on the same object; with neither, the
            // call changes nothing.
            if (graphic != null)
            {
                Color color = graphic.color;
                // Only alpha changes; RGB stays as it was.
                color.a = alpha;
                graphic.color = color;
                return;
            }
            CanvasGroup group = GetComponent<CanvasGroup>();
            if (group != null)
                group.alpha = alpha;
        }
    }
}
