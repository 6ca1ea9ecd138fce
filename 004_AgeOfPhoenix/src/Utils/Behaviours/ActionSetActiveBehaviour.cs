/*
 * Action that sets one GameObject active or inactive according to Value when executed.
 */
using UnityEngine;

namespace Utils.Behaviours
{
    public class ActionSetActiveBehaviour : ActionBehaviour
    {
        public GameObject Target;
        public bool Value;

        public override void Execute()
        {
            Target.SetActive(Value);
        }
    }
}
