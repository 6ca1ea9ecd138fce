/*
 * Each time the state is entered, writes a fresh random value from 0 to 1 into the animator's
 * Probability parameter.
 */
using UnityEngine;

public class AnimationProbabilityUpdate : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetFloat("Probability", Random.Range(0f, 1f));
    }
}
