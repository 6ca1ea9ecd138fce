/*
 * Action that sets every GameObject in Targets active or inactive according to Value, in array
 * order.
 */
using UnityEngine;

namespace Utils.Behaviours
{
		public class ActionSetMultiActiveBehaviour : ActionBehaviour 
		{
			public GameObject[] Targets;
			public bool Value;

			public override void Execute()
			{
                foreach (var target in Targets)
	            {
                    target.SetActive(Value); 
	            }
			}
		}
}
