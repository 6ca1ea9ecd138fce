/*
 * Decor settings with a Rotate flag and cell offsets; HasOffsets is false for null, for empty, or
 * for a single zero offset.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapDecorComponent : MonoBehaviour
    {
        public bool Rotate = true;
        public Map.Point[] Offsets = {new Map.Point()};
        public bool HasOffsets { get { return !(Offsets == null || Offsets.Length == 0 || (Offsets.Length == 1 && Offsets[0] == Map.Point.Zero)); } }
    }
}
