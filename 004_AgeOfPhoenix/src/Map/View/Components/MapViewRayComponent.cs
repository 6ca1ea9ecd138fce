/*
 * Stores a public integer width and height on a scene object, with no behavior of its own.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapViewRayComponent : MonoBehaviour
    {
        public int Width;
        public int Height;
    }
}
