// Stand-in for the Camera Path Creator asset (global class CPC_CameraPath). No path points ship, so playing a path
// leaves the camera where it is.
using UnityEngine;

/// <summary>
/// Moves a camera along a path of points.
/// </summary>
public class CPC_CameraPath : MonoBehaviour
{
    public void PlayPath(float time)
    {
    }
}
