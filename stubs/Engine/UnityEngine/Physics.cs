// Stand-in for the engine's physics (Unity 5.5/5.6 PhysicsModule/Physics2DModule): Physics, Physics2D, colliders,
// Rigidbody, RaycastHit(2D) and LayerMask. There is no physics world: the scene's raycasts miss; a BoxCollider's
// own Raycast hits its box.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// What a 3D raycast hit.
    /// </summary>
    public struct RaycastHit
    {
        public Vector3 point { get; set; }

        public Collider collider { get; set; }
    }

    /// <summary>
    /// What a 2D raycast hit.
    /// </summary>
    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }

        public Collider2D collider { get; set; }
    }

    /// <summary>
    /// A 3D collider; its own raycast hits its shape (a plain collider has none, so it misses).
    /// </summary>
    public class Collider : Component
    {
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            Vector3 point;
            bool hit = Hit(ray, maxDistance, out point);
            hitInfo = hit ? new RaycastHit { point = point, collider = this } : new RaycastHit();
            return hit;
        }

        internal virtual bool Hit(Ray ray, float maxDistance, out Vector3 point)
        {
            point = Vector3.zero;
            return false;
        }
    }

    /// <summary>
    /// A box (center, size) in its object's space; a ray from outside hits its nearest face.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        internal override bool Hit(Ray ray, float maxDistance, out Vector3 point)
        {
            point = Vector3.zero;
            // In the object's space a step of the ray's unit world direction is local, so t stays a world distance.
            Vector3 origin = transform.InverseTransformPoint(ray.origin);
            Vector3 direction = transform.InverseTransformPoint(ray.origin + ray.direction) - origin;
            float[] o = { origin.x, origin.y, origin.z };
            float[] d = { direction.x, direction.y, direction.z };
            float[] min = { center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2 };
            float[] max = { center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2 };
            float near = 0f;
            float far = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-7f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i];
                float t2 = (max[i] - o[i]) / d[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            if (near > far)
            {
                return false;
            }
            point = transform.TransformPoint(origin + direction * near);
            return true;
        }
    }

    /// <summary>
    /// A 2D collider.
    /// </summary>
    public class Collider2D : Behaviour
    {
    }

    /// <summary>
    /// A 3D physics body.
    /// </summary>
    public class Rigidbody : Component
    {
    }

    /// <summary>
    /// The 3D physics scene: empty, so raycasts hit nothing.
    /// </summary>
    public class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return new RaycastHit[0];
        }
    }

    /// <summary>
    /// The 2D physics scene: empty, so raycasts hit nothing.
    /// </summary>
    public class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D();
        }
    }

    /// <summary>
    /// Layer names and numbers: the engine's built-in layers, and the next free number for any other name.
    /// </summary>
    public struct LayerMask
    {
        private static readonly Dictionary<string, int> _layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        public static int NameToLayer(string layerName)
        {
            int layer;
            if (!_layers.TryGetValue(layerName, out layer))
            {
                layer = 8 + _layers.Count - 5;
                if (layer > 31)
                {
                    return -1;
                }
                _layers[layerName] = layer;
            }
            return layer;
        }
    }
}
