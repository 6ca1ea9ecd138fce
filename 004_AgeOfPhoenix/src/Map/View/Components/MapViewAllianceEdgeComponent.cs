/*
 * Holds an alliance edge's path string and its X, Y coordinates, and exposes the transform's local
 * position.
 */
using UnityEngine;

namespace Map.View.Components
{
    // ReSharper disable once InconsistentNaming
    public class MapViewAllianceEdgeComponent : MonoBehaviour
    {
        public string Path;
        public int X;
        public int Y;

        public Vector3 localPosition
        {
            get { return transform.localPosition; }
        }
    }
}
