// Stand-in for UnityEngine.Camera and Ray (Unity 5.5/5.6 engine core): nothing renders, but the conversions between
// world, viewport and screen points are computed from the camera's transform, field of view or orthographic size
// and the screen size.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Which depth textures a camera makes.
    /// </summary>
    [Flags]
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2
    }

    /// <summary>
    /// A ray: an origin and a unit direction.
    /// </summary>
    public struct Ray
    {
        private Vector3 _origin;
        private Vector3 _direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            _origin = origin;
            _direction = direction.normalized;
        }

        public Vector3 origin
        {
            get { return _origin; }
        }

        public Vector3 direction
        {
            get { return _direction; }
        }

        public Vector3 GetPoint(float distance)
        {
            return _origin + _direction * distance;
        }
    }

    /// <summary>
    /// A camera over the whole screen; converts points between world, viewport and screen.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public DepthTextureMode depthTextureMode { get; set; }

        public RenderTexture targetTexture { get; set; }

        /// <summary>
        /// The camera rendering right now: none, as nothing renders.
        /// </summary>
        public static Camera current
        {
            get { return null; }
        }

        private float aspect
        {
            get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3((position.x * 2f - 1f) * halfHeight * aspect, (position.y * 2f - 1f) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographic ? orthographicSize : local.z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            if (halfHeight == 0f)
            {
                return new Vector3(0.5f, 0.5f, local.z);
            }
            return new Vector3((local.x / (halfHeight * aspect) + 1f) * 0.5f, (local.y / halfHeight + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 viewport = WorldToViewportPoint(position);
            return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, viewport.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            if (orthographic)
            {
                return new Ray(near, transform.forward);
            }
            return new Ray(transform.position, near - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }
    }
}
