// Stand-in for UnityEngine.RectTransform (Unity 5.5/5.6 engine core): the UI transform with anchors, pivot and size.
// The rect is worked out from the parent's rect as the engine does; no layout pass runs.
namespace UnityEngine
{
    /// <summary>
    /// A Transform for UI: a rectangle placed by anchors, pivot, size delta and anchored position.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        private Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 _pivot = new Vector2(0.5f, 0.5f);
        private Vector2 _sizeDelta = new Vector2(100f, 100f);

        internal RectTransform()
        {
        }

        /// <summary>
        /// A rect axis.
        /// </summary>
        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        public Vector2 anchorMin
        {
            get { return _anchorMin; }
            set
            {
                Vector2 kept = anchoredPosition;
                _anchorMin = value;
                anchoredPosition = kept;
            }
        }

        public Vector2 anchorMax
        {
            get { return _anchorMax; }
            set
            {
                Vector2 kept = anchoredPosition;
                _anchorMax = value;
                anchoredPosition = kept;
            }
        }

        public Vector2 pivot
        {
            get { return _pivot; }
            set
            {
                Vector2 kept = anchoredPosition;
                _pivot = value;
                anchoredPosition = kept;
            }
        }

        public Vector2 sizeDelta
        {
            get { return _sizeDelta; }
            set { _sizeDelta = value; }
        }

        /// <summary>
        /// The pivot's position relative to the anchor reference point in the parent's rect.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get
            {
                Vector3 local = localPosition;
                return new Vector2(local.x, local.y) - AnchorReference();
            }
            set
            {
                Vector2 reference = AnchorReference();
                localPosition = new Vector3(value.x + reference.x, value.y + reference.y, localPosition.z);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = ParentSize() * (_anchorMax - _anchorMin) + _sizeDelta;
                return new Rect(-_pivot.x * size.x, -_pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(_sizeDelta, _pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                _sizeDelta -= offset;
                anchoredPosition += Vector2.Scale(offset, Vector2.one - _pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(_sizeDelta, Vector2.one - _pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                _sizeDelta += offset;
                anchoredPosition += Vector2.Scale(offset, _pivot);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 parentSize = ParentSize();
            if (axis == Axis.Horizontal)
            {
                _sizeDelta.x = size - parentSize.x * (_anchorMax.x - _anchorMin.x);
            }
            else
            {
                _sizeDelta.y = size - parentSize.y * (_anchorMax.y - _anchorMin.y);
            }
        }

        /// <summary>
        /// Fills the four world corners: bottom-left, top-left, top-right, bottom-right.
        /// </summary>
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            // A null array, or one shorter than four, throws here; Unity's GetWorldCorners logs an
            // error and returns without filling anything.
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
        }

        internal override void CopyPlacement(Transform source)
        {
            base.CopyPlacement(source);
            RectTransform rect = source as RectTransform;
            if (rect != null)
            {
                _anchorMin = rect._anchorMin;
                _anchorMax = rect._anchorMax;
                _pivot = rect._pivot;
                _sizeDelta = rect._sizeDelta;
            }
        }

        private Vector2 ParentSize()
        {
            RectTransform parentRect = parent as RectTransform;
            return parentRect != null ? parentRect.rect.size : Vector2.zero;
        }

        private Vector2 AnchorReference()
        {
            RectTransform parentRect = parent as RectTransform;
            if (parentRect == null)
            {
                return Vector2.zero;
            }
            Rect r = parentRect.rect;
            Vector2 anchor = _anchorMin + Vector2.Scale(_anchorMax - _anchorMin, _pivot);
            return new Vector2(r.x + r.width * anchor.x, r.y + r.height * anchor.y);
        }
    }
}
