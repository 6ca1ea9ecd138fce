/*
 * Walks a decorative city unit between random waypoints and turns it to face the way it moves.
 * RunByPathStateBehaviour calls it through IPathProvider to get the next point and the speed, and
 * to report the direction while the unit moves. Update eases the yaw toward the angle chosen last.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  public class CityUnit : MonoBehaviour, RunByPathStateBehaviour.IPathProvider
  {
    [SerializeField]
    private float _speed;
    
    [SerializeField]
    private Transform[] _points;
    private Transform _lastPoint;
    
    /// <summary>
    /// Static fields, so they are shared by all units. Only the first unit's Awake sets them.
    /// </summary>
    private static Vector3 _up;
    private static Vector3 _forward;
    private static Vector3 _right;
    private static Quaternion _baseRotation;
    private static bool _axisInitialized;

    [SerializeField]
    private float _smoothTime = 0.01f;
    [SerializeField]
    private float _maxSmoothTime = 999f;

    private float _startRotation;
    private float _targetRotation;
    private Vector3 _velocity;

    public Vector3 GetTargetPoint()
    {
      Transform target = null;

      // Up to 10 random picks are tried to avoid repeating the previous waypoint. With a single
      // point, that point is returned again.
      for (var i = 0; i < 10; i++)
      {
        target = _points[Random.Range(0, _points.Length)];
        if (target != _lastPoint)
        {
          break;
        }
      }

      _lastPoint = target;

      // A null waypoint entry gives the world origin.
      return _lastPoint != null ? _lastPoint.position : Vector3.zero;
    }

    public float GetSpeed()
    {
      return _speed;
    }
  
    /// <summary>
    /// Maps movement to one of six yaw angles. When x &gt; 0, near-horizontal (|y| &lt; 0.1) gives
    /// 45, up gives 0 and down gives 90. Otherwise, including x == 0, the results are 225, 270 and
    /// 180.
    /// </summary>
    public void SetDirection(Vector3 direction)
    {
      if (direction.x > 0f)
      {
        if (Mathf.Abs(direction.y) < 0.1f)
        {
          _targetRotation = 45f;
        }
        else if (direction.y > 0f)
        {
          _targetRotation = 0f;
        }
        else
        {
          _targetRotation = 90f;
        }
      }
      else
      {
        if (Mathf.Abs(direction.y) < 0.1f)
        {
          _targetRotation = 225f;
        }
        else if (direction.y > 0f)
        {
          _targetRotation = 270f;
        }
        else
        {
          _targetRotation = 180f;
        }
      }
    }

    public void SetDefaultDirection()
    {
      _targetRotation = _startRotation;
    }

    private void Awake()
    {
      if (!_axisInitialized)
      {
        _axisInitialized = true;
        _baseRotation = transform.rotation;
        _forward = transform.forward;
        _right = transform.right;
        _up = transform.up;
      }
      
      // The spawn yaw, wrapped to 0–360, is the facing that SetDefaultDirection goes back to.
      _startRotation = transform.localEulerAngles.y % 360f;
    }

    private void Update()
    {
      // Damps all three Euler angles toward (0, target, 0) through the shared _velocity.
      transform.localEulerAngles = Vector3.SmoothDamp(transform.localEulerAngles, new Vector3(0f, _targetRotation, 0f),
        ref _velocity, _smoothTime, _maxSmoothTime);
    }
  }
}
