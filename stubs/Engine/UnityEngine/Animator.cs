// Stand-in for UnityEngine.Animator, AnimatorStateInfo, RuntimeAnimatorController and StateMachineBehaviour
// (Unity 5.5/5.6 AnimationModule). No animation runs: the animator keeps its parameters and the state it was told to
// play; state machine behaviours are never entered.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An animator controller asset.</summary>
    public class RuntimeAnimatorController : Object
    {
    }

    /// <summary>Information about an animator state.</summary>
    public struct AnimatorStateInfo
    {
    }

    /// <summary>Drives animation by parameters; here it keeps the parameters and triggers set.</summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private readonly HashSet<string> _triggers = new HashSet<string>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>Ready once active and enabled (there is no graph to build).</summary>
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
            _triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            _triggers.Remove(name);
        }

        public void SetBool(string name, bool value)
        {
            _parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            _parameters[name] = value;
        }

        public void SetInteger(string name, int value)
        {
            _parameters[name] = value;
        }

        public void SetTime(double time)
        {
        }

        public void Play(string stateName)
        {
        }
    }

    /// <summary>A script on an animator state; the animator calls it on state changes (never here, as no state runs).</summary>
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
