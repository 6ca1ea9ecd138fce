using UnityEngine;

namespace Map.View.Components
{
    public class MapDecorComponent : MonoBehaviour
    {
        public bool Rotate = true;
        public Map.Utils.Point[] Offsets = {new Map.Utils.Point()};
        /// <summary>
        /// A single zero offset counts as having no offsets.
        /// </summary>
        public bool HasOffsets { get { return !(Offsets == null || Offsets.Length == 0 || (Offsets.Length == 1 && Offsets[0] == Map.Utils.Point.Zero)); } }
    }
}
