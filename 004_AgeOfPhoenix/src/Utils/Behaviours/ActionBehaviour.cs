/*
 * Defines a component whose Execute runs an action, and a serializable ordered array of such
 * components that Fire executes in order. Add and Remove resize the array each time, keeping it
 * exactly as long as its contents.
 */
using System;
using UnityEngine;

namespace Utils.Behaviours
{
    public abstract class ActionBehaviour : MonoBehaviour
    {
        public abstract void Execute();
    }

    [Serializable]
    public class ActionBehaviourEvent
    {
        [SerializeField] private ActionBehaviour[] _actions = new ActionBehaviour[0];
        public ActionBehaviour[] Actions { get { return _actions; } }

        public bool Remove(ActionBehaviour value)
        {
            // Only the first occurrence is removed: later items shift left by one, then the array
            // shrinks, e.g. [a,b,c] removing b gives [a,c,c] then [a,c].
            int i = Array.IndexOf(_actions, value);
            if (i != -1)
            {
                for (; i < _actions.Length - 1; ++i)
                {
                    _actions[i] = _actions[i + 1];
                }
                Array.Resize(ref _actions, _actions.Length - 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Duplicates are allowed, so an action added twice runs twice per Fire.
        /// </summary>
        public void Add(ActionBehaviour value)
        {
            Array.Resize(ref _actions, _actions.Length + 1);
            _actions[_actions.Length - 1] = value;
        }

        public void Fire()
        {
            foreach (var item in _actions)
            {
                item.Execute();
            }
        }
    }
}
