// Stand-in for the engine's physics (Unity 5.5/5.6 PhysicsModule/Physics2DModule): Physics, Physics2D, colliders,
// Rigidbody, RaycastHit(2D) and LayerMask. There is no physics world: every raycast misses.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>What a 3D raycast hit.</summary>
    public struct RaycastHit
    {
        public Vector3 point { get; set; }

        public Collider collider { get; set; }
    }

    /// <summary>What a 2D raycast hit.</summary>
    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }

        public Collider2D collider { get; set; }
    }

    /// <summary>A 3D collider; its raycast misses.</summary>
    public class Collider : Component
    {
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    /// <summary>A 2D collider.</summary>
    public class Collider2D : Behaviour
    {
    }

    /// <summary>A 3D physics body.</summary>
    public class Rigidbody : Component
    {
    }

    /// <summary>The 3D physics scene: empty, so raycasts hit nothing.</summary>
    public class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return new RaycastHit[0];
        }
    }

    /// <summary>The 2D physics scene: empty, so raycasts hit nothing.</summary>
    public class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D();
        }
    }

    /// <summary>Layer names and numbers: the engine's built-in layers, and the next free number for any other name.</summary>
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
