// Stand-in for DOTween (DG.Tweening): the DOTween and DOVirtual entry points, the delegates and the enums the client
// names. A tween does not animate: on the next frame step it sets its end value and fires OnUpdate, OnStepComplete
// (once per loop) and OnComplete; see Tween.cs.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// A tween event listener.
    /// </summary>
    public delegate void TweenCallback();

    /// <summary>
    /// A tween event listener that takes a value.
    /// </summary>
    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// Easing functions; with no intermediate values they only name the curve.
    /// </summary>
    public enum Ease
    {
        InOutSine,
        OutQuad,
        InOutQuad,
        InOutCubic,
        OutQuart,
        InOutQuart,
        InOutQuint,
        OutExpo,
        InOutCirc,
        InBack,
        OutBack
    }

    /// <summary>
    /// How a looping tween starts its next loop: again from the start, or back from the end.
    /// </summary>
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    /// <summary>
    /// Which engine update drives a tween.
    /// </summary>
    public enum UpdateType
    {
        Normal
    }

    /// <summary>
    /// How a path tween joins its waypoints.
    /// </summary>
    public enum PathType
    {
        Linear
    }

    /// <summary>
    /// Which axes a path tween works in.
    /// </summary>
    public enum PathMode
    {
        Full3D
    }

    /// <summary>
    /// Creates tweens of arbitrary values and sequences, and kills tweens by target.
    /// </summary>
    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return TweenManager.Create(getter, setter, endValue, (a, b) => a + b, null);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return TweenManager.Create(getter, setter, endValue, (a, b) => a + b, null);
        }

        /// <summary>
        /// Tweens only the alpha of a colour.
        /// </summary>
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return TweenManager.Create(() => getter().a, a =>
            {
                Color color = getter();
                color.a = a;
                setter(color);
            }, endValue, (a, b) => a + b, null);
        }

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            TweenManager.Add(sequence);
            return sequence;
        }

        /// <summary>
        /// Kills the tweens made for the target; with complete they first reach their end. Returns how many were killed.
        /// </summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.KillByTarget(targetOrId, complete);
        }
    }

    /// <summary>
    /// Tweens with no target that hand each value to a callback.
    /// </summary>
    public static class DOVirtual
    {
        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
        {
            return TweenManager.Create(() => from, value => onVirtualUpdate(value), to, (a, b) => a + b, null);
        }
    }
}
