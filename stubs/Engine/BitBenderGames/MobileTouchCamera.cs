// Stand-in for the Mobile Touch Camera asset (namespace BitBenderGames), in the form the client uses it. No touch
// input is read: the camera only moves and zooms when told to, at once.
using System;
using UnityEngine;

namespace BitBenderGames
{
    /// <summary>
    /// A camera panned and zoomed by touch within boundaries. The zoom of an orthographic camera is its size.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class MobileTouchCamera : MonoBehaviour
    {
        [SerializeField]
        private float _camZoomMin = 4f;

        [SerializeField]
        private float _camZoomMax = 12f;

        [SerializeField]
        private Vector2 _boundaryMin = new Vector2(-1000, -1000);

        [SerializeField]
        private Vector2 _boundaryMax = new Vector2(1000, 1000);

        private float _camZoom;
        private Camera _cam;

        public Camera Cam
        {
            get { return _cam ?? (_cam = GetComponent<Camera>()); }
        }

        public Transform Transform
        {
            get { return transform; }
        }

        public float CamZoom
        {
            get { return Cam != null && Cam.orthographic ? Cam.orthographicSize : _camZoom; }
            set
            {
                if (Cam != null && Cam.orthographic)
                {
                    Cam.orthographicSize = value;
                }
                _camZoom = value;
            }
        }

        public float CamZoomMin
        {
            get { return _camZoomMin; }
            set { _camZoomMin = value; }
        }

        public float CamZoomMax
        {
            get { return _camZoomMax; }
            set { _camZoomMax = value; }
        }

        public Vector2 BoundaryMin
        {
            get { return _boundaryMin; }
            set { _boundaryMin = value; }
        }

        public Vector2 BoundaryMax
        {
            get { return _boundaryMax; }
            set { _boundaryMax = value; }
        }

        public bool IsEnableInput { get; set; }

        /// <summary>
        /// Asked each frame whether the camera may take input.
        /// </summary>
        public Func<bool> NeedUpdate { get; set; }

        public bool IsDragging
        {
            get { return false; }
        }

        public bool IsPinching
        {
            get { return false; }
        }

        /// <summary>
        /// Keeps x and y within the boundaries.
        /// </summary>
        public Vector3 GetClampToBoundaries(Vector3 newPosition)
        {
            newPosition.x = Mathf.Clamp(newPosition.x, _boundaryMin.x, _boundaryMax.x);
            newPosition.y = Mathf.Clamp(newPosition.y, _boundaryMin.y, _boundaryMax.y);
            return newPosition;
        }

        public void MoveTo(Vector3 position, bool smooth)
        {
            Transform.position = position;
        }

        public void MoveTo(Vector3 position, float time)
        {
            Transform.position = position;
        }

        public void MoveToPosition(Vector3 position, bool smooth)
        {
            Transform.position = position;
        }

        /// <summary>
        /// There is no scroll inertia to stop.
        /// </summary>
        public void StopScrolling()
        {
        }
    }
}
