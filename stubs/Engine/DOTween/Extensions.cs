// Stand-in for DOTween (DG.Tweening): the extension methods that set up and control tweens
// (TweenSettingsExtensions, TweenExtensions) and the shortcuts that tween engine and UI properties
// (ShortcutExtensions). Settings that only shape the motion (ease, delay, update type) are accepted and change
// nothing, since a tween jumps to its end value.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Chained settings and callbacks of tweens and sequences.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            return t;
        }

        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween
        {
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            // A loops value below 1, such as DOTween's -1 for endless looping, runs one loop in
            // Tween.Complete, so such a tween still ends on the next frame step and fires
            // OnComplete, whereas in DOTween it keeps looping.
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.isRelative = true;
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
        {
            t.isRelative = isRelative;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStepComplete = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(t);
            return s;
        }

        public static Sequence Join(this Sequence s, Tween t)
        {
            // Join adds the tween after the earlier parts, just as Append does, whereas DOTween
            // plays a joined tween alongside the one appended before it; here the parts still
            // complete one after another in the order they were added.
            s.Add(t);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.Add(callback);
            return s;
        }
    }

    /// <summary>
    /// Control of a tween after it was made.
    /// </summary>
    public static class TweenExtensions
    {
        /// <summary>
        /// Stops the tween; with complete it first reaches its end and fires its callbacks. A null tween is ignored.
        /// </summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null)
            {
                return;
            }
            if (complete)
            {
                t.Complete();
            }
            t.Kill();
        }

        /// <summary>
        /// Tweens play from the start, so this has nothing to do.
        /// </summary>
        public static void PlayForward(this Tween t)
        {
        }

        /// <summary>
        /// 0 until the tween completes, then 1.
        /// </summary>
        public static float ElapsedPercentage(this Tween t, bool includeLoops = true)
        {
            return t.isComplete ? 1f : 0f;
        }
    }

    /// <summary>
    /// Tweens of engine and UI properties; each tween has its object as target for DOKill.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return TweenManager.Create(() => target.alpha, a => target.alpha = a, endValue, Add, target);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return TweenManager.Create(() => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, Add, target);
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return TweenManager.Create(() => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, Add, target);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return TweenManager.Create(() => target.color, c => target.color = c, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOColor(this Material target, Color endValue, string property, float duration)
        {
            return TweenManager.Create(() => target.GetColor(property), c => target.SetColor(property, c), endValue, (a, b) => a + b, target);
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            // No getter is passed, so TweenerCore takes the end value as the start value: with
            // SetRelative the float is set to twice the end value, whereas DOTween starts from the
            // material's current value of the property.
            return TweenManager.Create(null, f => target.SetFloat(property, f), endValue, Add, target);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return TweenManager.Create(() => target.eulerAngles, v => target.rotation = Quaternion.Euler(v), endValue, (a, b) => a + b, target);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return TweenManager.Create(() => target.localEulerAngles, v => target.localRotation = Quaternion.Euler(v), endValue, (a, b) => a + b, target);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return TweenManager.Create(() => target.localScale, v => target.localScale = v, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return TweenManager.Create(() => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), endValue, Add, target);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.localPosition, v => target.localPosition = v, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, Add, target);
        }

        /// <summary>
        /// Moves along the waypoints; it ends on the last one.
        /// </summary>
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            Vector3 end = path.Length > 0 ? path[path.Length - 1] : target.localPosition;
            return TweenManager.Create(() => target.localPosition, v => target.localPosition = v, end, (a, b) => a + b, target);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue, Add, target);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.sizeDelta, v => target.sizeDelta = v, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => new Vector2(target.preferredWidth, target.preferredHeight), v =>
            {
                target.preferredWidth = v.x;
                target.preferredHeight = v.y;
            }, endValue, (a, b) => a + b, target);
        }

        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return TweenManager.Create(() => target.verticalNormalizedPosition, y => target.verticalNormalizedPosition = y, endValue, Add, target);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static int DOKill(this Material target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        private static float Add(float a, float b)
        {
            return a + b;
        }

        private static Color WithAlpha(Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }
}
