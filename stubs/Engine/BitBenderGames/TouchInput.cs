// Stand-in for the Mobile Touch Camera asset (namespace BitBenderGames): the touch input controller, the helpers
// around it and the focus component. No touch input is read, so no input event fires.
using UnityEngine;

namespace BitBenderGames
{
    /// <summary>
    /// Turns touches into clicks, drags and pinches.
    /// </summary>
    public class TouchInputController : MonoBehaviour
    {
        /// <summary>
        /// Called on a click with its position and whether it was a double click or a long tap.
        /// </summary>
        public delegate void InputClickDelegate(Vector3 clickPosition, bool isDoubleClick, bool isLongTap);

        public event InputClickDelegate OnInputClick;
    }

    /// <summary>
    /// The state of a pinch.
    /// </summary>
    public class PinchUpdateData
    {
    }

    /// <summary>
    /// Unified access to touches and the mouse.
    /// </summary>
    public static class TouchWrapper
    {
        public static bool Mouse2AsTouch0 { get; set; }
    }

    /// <summary>
    /// Tilts the camera with its zoom.
    /// </summary>
    public class MobileCameraAngle : MonoBehaviour
    {
        public void Update()
        {
        }
    }

    /// <summary>
    /// Centres the touch camera on a point at a given zoom; here it gets there at once.
    /// </summary>
    [RequireComponent(typeof(MobileTouchCamera))]
    public class FocusCameraOnItem : MonoBehaviour
    {
        public void FocusCameraOnTarget(Vector3 targetPosition, float targetZoom)
        {
            var touchCamera = GetComponent<MobileTouchCamera>();
            Vector3 position = touchCamera.Transform.position;
            touchCamera.Transform.position = touchCamera.GetClampToBoundaries(new Vector3(targetPosition.x, targetPosition.y, position.z));
            touchCamera.CamZoom = targetZoom;
        }
    }
}
