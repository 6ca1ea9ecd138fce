/*
 * Action that sets the enabled flag of every behaviour in Targets to Value, in array order.
 */
using UnityEngine;

namespace Utils.Behaviours
{
		public class ActionSetMultiEnableBehaviour : ActionBehaviour 
		{
			public MonoBehaviour[] Targets;
			public bool Value;

			public override void Execute()
			{
                foreach(var target in Targets)
				{
                    target.enabled = Value;
				}
			}
		}
}
