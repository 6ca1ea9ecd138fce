/*
 * Animator behaviour that moves a GameObject in a straight line to a point given by its
 * IPathProvider. It fires _offStateTrigger when it arrives or when it cannot start.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  public class RunByPathStateBehaviour: StateMachineBehaviour
  {
    /// <summary>
    /// Implemented by the animated object. It supplies waypoints and speed and receives facing
    /// updates.
    /// </summary>
    public interface IPathProvider
    {
      Vector3 GetTargetPoint();
      float GetSpeed();
      void SetDirection(Vector3 direction);
      void SetDefaultDirection();
    }
    
    [SerializeField]
    private string _offStateTrigger;

    private Vector3 _targetPoint;
    private float _speed;

    private Vector3 _direction;

    private bool _go;
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      var provider = animator.gameObject.GetComponent<IPathProvider>();
      if (provider == null)
      {
        Debug.LogError("[RunByPathStateBehaviour] - Can not find PathProvider on GO");
        animator.SetTrigger(_offStateTrigger);
        return;
      }
      
      // Asks up to 10 times for a target that is not the current position.
      for (var i = 0; i < 10; i++)
      {
        _targetPoint = provider.GetTargetPoint();
        _direction = (_targetPoint - animator.transform.position).normalized;

        if (_direction != Vector3.zero)
        {
          break;
        }
      }

      // No usable direction means no move; the off-state trigger is fired at once.
      if (_direction == Vector3.zero)
      {
        animator.SetTrigger(_offStateTrigger);
        _go = false;
        return;
      }
      
      _speed = provider.GetSpeed();

      _go = true;
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      if (!_go)
      {
        return;
      }
      
      var t = animator.transform;
      // Direction and speed are fixed at entry, so the path is never re-aimed while moving.
      var delta = _direction * _speed * Time.deltaTime;

      // Snaps to the target once it is closer than one step. For example, at speed 2 and 0.02 s
      // per frame, the step is 0.04, so within 0.04 units the object lands on the target.
      if ((t.position - _targetPoint).sqrMagnitude < delta.sqrMagnitude)
      {
        t.position = _targetPoint;
        animator.SetTrigger(_offStateTrigger);
        animator.gameObject.GetComponent<IPathProvider>().SetDefaultDirection();
        _go = false;
        return;
      }
      else
      {
        t.position += delta;
        animator.gameObject.GetComponent<IPathProvider>().SetDirection(_direction);
      }
    }
  }
}
