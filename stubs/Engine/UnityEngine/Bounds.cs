// Stand-in for UnityEngine.Bounds (Unity 5.5/5.6 engine core): an axis-aligned box with real maths.
using System;

namespace UnityEngine
{
    /// <summary>
    /// An axis-aligned bounding box given by centre and extents.
    /// </summary>
    [Serializable]
    public struct Bounds
    {
        private Vector3 _center;
        private Vector3 _extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            _center = center;
            _extents = size * 0.5f;
        }

        public Vector3 size
        {
            get { return _extents * 2f; }
            set { _extents = value * 0.5f; }
        }

        public Vector3 min
        {
            get { return _center - _extents; }
        }

        public Vector3 max
        {
            get { return _center + _extents; }
        }

        public void SetMinMax(Vector3 min, Vector3 max)
        {
            _extents = (max - min) * 0.5f;
            _center = min + _extents;
        }

        public void Encapsulate(Vector3 point)
        {
            SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
        }

        public void Encapsulate(Bounds bounds)
        {
            Encapsulate(bounds.min);
            Encapsulate(bounds.max);
        }
    }
}
