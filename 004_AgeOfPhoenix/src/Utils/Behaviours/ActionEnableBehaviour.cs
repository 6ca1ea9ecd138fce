/*
 * Action that sets the enabled flag of one behaviour to Value when executed.
 */
using UnityEngine;

namespace Utils.Behaviours
{
		public class ActionEnableBehaviour : ActionBehaviour 
		{
			public MonoBehaviour Behaviour;
			public bool Value;

			public override void Execute()
			{
				Behaviour.enabled = Value;
			}
		}
}
