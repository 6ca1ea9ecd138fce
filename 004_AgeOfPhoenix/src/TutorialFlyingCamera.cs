/*
 * Flies the object along a Bezier curve over 10 seconds and turns it toward the target each frame.
 * It stops updating once the elapsed time passes 10 seconds.
 */
using UnityEngine;

public class TutorialFlyingCamera : MonoBehaviour {

    public BezierCurve _flyingWay;
    public Transform _target;

    private float _time = 0;
    private float _flyingTime = 10;

    // Use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {

        if (_time > _flyingTime)
            return;

        _time += Time.deltaTime;
        // For example, 5 seconds gives progress 0.5, the curve's midpoint; the last frame can go
        // slightly past 1.
        var progress = _time / _flyingTime;

        transform.position = _flyingWay.GetPointAt(progress);
        transform.LookAt(_target);
    }
}
