/*
 * Animator behaviour that picks a weighted random integer on each entry and writes it to an
 * animator parameter, so the animation graph can branch at random.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  public class RandomizerStateBehaviour : StateMachineBehaviour
  {
    [SerializeField]
    private string _propertyName;
    
    [SerializeField]
    private StateChance[] _chances;
    
    private int _propertyHash;
    private int _fullWeight;
    
    private void Awake()
    {
      _propertyHash = Animator.StringToHash(_propertyName);
      foreach (var chance in _chances)
      {
        // Sums the weights once; the roll range in OnStateMachineEnter comes from this total.
        _fullWeight += chance.Weight;
      }
    }

    public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
    {
      // Random.Range with ints excludes the maximum. With weights 1 and 3 the total is 4: a roll
      // of 0 picks the first entry, and 1 to 3 pick the second. A total of 0 matches nothing, so
      // the parameter stays unchanged.
      var randomWeight = Random.Range(0, _fullWeight);
      var currentWeight = 0;
      foreach (var chance in _chances)
      {
        currentWeight += chance.Weight;
        if (randomWeight < currentWeight)
        {
          animator.SetInteger(_propertyHash, chance.State);
          return;
        }
      }
    }
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      // A fresh roll happens each time the state itself is entered, not only the sub-state
      // machine.
      OnStateMachineEnter(animator, 0);
    }

    [global::System.Serializable]
    private struct StateChance
    {
      public int State;
      public int Weight;
    }
  }
}
