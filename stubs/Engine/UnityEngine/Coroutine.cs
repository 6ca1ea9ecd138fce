// Stand-in for UnityEngine.Coroutine and the yield instructions (Unity 5.5/5.6 engine core). EngineLoop runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The base of what a coroutine may yield to wait.
    /// </summary>
    public class YieldInstruction
    {
    }

    /// <summary>
    /// A running coroutine, as MonoBehaviour.StartCoroutine returns it; another coroutine may yield it to wait for its end.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        internal readonly IEnumerator Routine;
        internal readonly List<Coroutine> Waiters = new List<Coroutine>();
        internal object Waiting;
        internal float ResumeTime;
        internal int YieldFrame;
        internal bool AtEndOfFrame;
        internal bool Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            Routine = routine;
        }
    }

    /// <summary>
    /// Waits the given scaled seconds.
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    /// <summary>
    /// Waits until the end of the current frame.
    /// </summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// The base of yield objects that say themselves whether to keep waiting.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// Waits the given unscaled seconds.
    /// </summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float _waitUntil;

        public WaitForSecondsRealtime(float time)
        {
            _waitUntil = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < _waitUntil; }
        }
    }

    /// <summary>
    /// Waits until the predicate turns true.
    /// </summary>
    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> _predicate;

        public WaitUntil(Func<bool> predicate)
        {
            _predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !_predicate(); }
        }
    }

    /// <summary>
    /// A load that finishes later; coroutines may yield it. The stand-in's loads finish at once.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        private bool _isDone = true;

        public bool isDone
        {
            get { return _isDone; }
            internal set { _isDone = value; }
        }
    }
}
