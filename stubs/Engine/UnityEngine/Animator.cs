// Stand-in for UnityEngine.Animator, AnimatorStateInfo, RuntimeAnimatorController, AnimationClip, AnimationEvent and
// StateMachineBehaviour (Unity 5.5/5.6 AnimationModule). No animation runs: the animator's parameters and states
// change nothing; state machine behaviours are never entered. What a clip's animation events send does
// happen: the controller names the clip of the state the animator starts in (whenever it is enabled) and the clips
// the triggers lead to, and each event is sent to the object's scripts at its time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// An animator controller asset: here, the clips its states play, as far as their events go.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        private readonly Dictionary<string, AnimationClip> _triggerClips = new Dictionary<string, AnimationClip>();

        /// <summary>
        /// The clip of the state the animator starts in (stand-in only).
        /// </summary>
        public AnimationClip defaultClip { get; set; }

        /// <summary>
        /// The clip of the state each trigger leads to, by trigger name (stand-in only).
        /// </summary>
        public Dictionary<string, AnimationClip> triggerClips
        {
            get { return _triggerClips; }
        }
    }

    /// <summary>
    /// An animation clip; only its events are kept.
    /// </summary>
    public class AnimationClip : Object
    {
        private AnimationEvent[] _events = new AnimationEvent[0];

        public AnimationEvent[] events
        {
            get { return _events; }
            set { _events = value ?? new AnimationEvent[0]; }
        }
    }

    /// <summary>
    /// A message a clip sends to the animated object's scripts at a time of the clip.
    /// </summary>
    public sealed class AnimationEvent
    {
        public string functionName { get; set; }

        public float time { get; set; }
    }

    /// <summary>
    /// Information about an animator state.
    /// </summary>
    public struct AnimatorStateInfo
    {
    }

    /// <summary>
    /// Drives animation by parameters; here only a trigger's clip events happen.
    /// </summary>
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>
        /// Ready once active and enabled (there is no graph to build).
        /// </summary>
        public bool isInitialized
        {
            get { return isActiveAndEnabled; }
        }

        public static int StringToHash(string name)
        {
            return name.GetHashCode();
        }

        public void SetTrigger(string name)
        {
            AnimationClip clip;
            if (runtimeAnimatorController != null && runtimeAnimatorController.triggerClips.TryGetValue(name, out clip))
            {
                Play(clip);
            }
        }

        /// <summary>
        /// The engine enters the default state whenever the animator is enabled.
        /// </summary>
        internal void EnterDefaultState()
        {
            if (runtimeAnimatorController != null)
            {
                Play(runtimeAnimatorController.defaultClip);
            }
        }

        /// <summary>
        /// Sends each of the clip's events, at its time, to the scripts of the object that have its method.
        /// </summary>
        private void Play(AnimationClip clip)
        {
            if (clip == null)
            {
                return;
            }
            foreach (AnimationEvent animationEvent in clip.events)
            {
                foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
                {
                    if (script.GetType().GetMethod(animationEvent.functionName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                    {
                        EngineLoop.Invoke(script, animationEvent.functionName, animationEvent.time, 0f);
                    }
                }
            }
        }

        public void ResetTrigger(string name)
        {
        }

        public void SetBool(string name, bool value)
        {
        }

        public void SetFloat(string name, float value)
        {
        }

        public void SetInteger(int id, int value)
        {
        }

        public void SetTime(double time)
        {
        }

        public void Play(string stateName)
        {
        }
    }

    /// <summary>
    /// A script on an animator state; the animator calls it on state changes (never here, as no state runs).
    /// </summary>
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
        {
        }
    }
}
