// Stand-in for the Bezier Curve asset (global class BezierCurve). No control points ship: every point of the curve is
// the object's own position.
using UnityEngine;

/// <summary>
/// A Bezier curve through control points.
/// </summary>
public class BezierCurve : MonoBehaviour
{
    /// <summary>
    /// The point at t (0 start, 1 end) along the curve.
    /// </summary>
    public Vector3 GetPointAt(float t)
    {
        return transform.position;
    }
}
