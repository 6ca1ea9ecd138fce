// Stand-in for DOTween (DG.Tweening): Tween, Tweener, Sequence and the update that runs them. A tween is created
// playing and, on the next frame step, completes at once: each loop sets the loop's end value (relative to the start
// value when SetRelative, back at the start value on odd Yoyo loops) and fires OnUpdate and OnStepComplete, then
// OnComplete fires. A sequence completes its parts and runs its callbacks in the order they were added.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// A running animation and its settings and callbacks.
    /// </summary>
    public abstract class Tween
    {
        internal object target;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal bool isRelative;
        internal bool autoKill = true;
        internal TweenCallback onUpdate;
        internal TweenCallback onStepComplete;
        internal TweenCallback onComplete;
        internal bool isActive = true;
        internal bool isComplete;

        /// <summary>
        /// Sets the tween at the end of the given loop.
        /// </summary>
        internal abstract void ApplyLoop(int loop);

        internal void Complete()
        {
            if (!isActive || isComplete)
            {
                return;
            }
            isComplete = true;
            int count = loops < 1 ? 1 : loops;
            for (int loop = 0; loop < count; loop++)
            {
                try
                {
                    ApplyLoop(loop);
                }
                catch (Exception e)
                {
                    // As in safe mode: a tween whose target is gone is killed without its callbacks.
                    Debug.LogWarning("DOTween: tween killed, its target could not be set: " + e.Message);
                    Kill();
                    return;
                }
                Invoke(onUpdate);
                Invoke(onStepComplete);
            }
            Invoke(onComplete);
            if (autoKill)
            {
                Kill();
            }
        }

        internal void Kill()
        {
            isActive = false;
            TweenManager.Remove(this);
        }

        /// <summary>
        /// A callback that throws is logged and does not stop the other tweens.
        /// </summary>
        internal static void Invoke(TweenCallback callback)
        {
            if (callback == null)
            {
                return;
            }
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    /// <summary>
    /// A tween of one value.
    /// </summary>
    public abstract class Tweener : Tween
    {
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1);
    }

    /// <summary>
    /// Tweens and callbacks that run one after another.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private readonly List<object> _parts = new List<object>();

        internal void Add(Tween tween)
        {
            TweenManager.Remove(tween);
            _parts.Add(tween);
        }

        internal void Add(TweenCallback callback)
        {
            _parts.Add(callback);
        }

        internal override void ApplyLoop(int loop)
        {
            foreach (object part in _parts)
            {
                var tween = part as Tween;
                if (tween != null)
                {
                    tween.Complete();
                }
                else
                {
                    Invoke((TweenCallback)part);
                }
            }
        }
    }

    /// <summary>
    /// Holds the playing tweens and completes them on the next frame step.
    /// </summary>
    internal static class TweenManager
    {
        private static readonly List<Tween> _tweens = new List<Tween>();
        private static DOTweenComponent _component;

        internal static Tweener Create<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, Func<T, T, T> add, object target)
        {
            var tweener = new TweenerCore<T>(getter, setter, endValue, add);
            tweener.target = target;
            Add(tweener);
            return tweener;
        }

        internal static void Add(Tween tween)
        {
            if (_component == null)
            {
                var host = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(host);
                _component = host.AddComponent<DOTweenComponent>();
            }
            _tweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            _tweens.Remove(tween);
        }

        internal static int KillByTarget(object target, bool complete)
        {
            var killed = _tweens.FindAll(t => t.target != null && ReferenceEquals(t.target, target));
            foreach (Tween tween in killed)
            {
                if (complete)
                {
                    tween.Complete();
                }
                tween.Kill();
            }
            return killed.Count;
        }

        /// <summary>
        /// Completes the tweens that were playing when the step began; tweens made during it wait for the next step.
        /// </summary>
        internal static void Update()
        {
            foreach (Tween tween in _tweens.ToArray())
            {
                if (_tweens.Contains(tween))
                {
                    tween.Complete();
                }
            }
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>
    /// Reads the value a tween animates.
    /// </summary>
    public delegate T DOGetter<out T>();

    /// <summary>
    /// Writes the value a tween animates.
    /// </summary>
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Tweener of a value read and written through a getter and a setter. Without a getter the start value is the
    /// end value.
    /// </summary>
    internal sealed class TweenerCore<T> : Tweener
    {
        private readonly DOGetter<T> _getter;
        private readonly DOSetter<T> _setter;
        private readonly T _endValue;
        private readonly Func<T, T, T> _add;
        private bool _hasStartValue;
        private T _startValue;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, Func<T, T, T> add)
        {
            _getter = getter;
            _setter = setter;
            _endValue = endValue;
            _add = add;
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        {
            _startValue = (T)newStartValue;
            _hasStartValue = true;
            return this;
        }

        internal override void ApplyLoop(int loop)
        {
            if (!_hasStartValue)
            {
                _startValue = _getter != null ? _getter() : _endValue;
                _hasStartValue = true;
            }
            T end = isRelative ? _add(_startValue, _endValue) : _endValue;
            _setter(loopType == LoopType.Yoyo && loop % 2 == 1 ? _startValue : end);
        }
    }

    /// <summary>
    /// Runs the playing tweens from the engine's frame loop.
    /// </summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            TweenManager.Update();
        }
    }
}
