// Stand-in for Unity UI's UnityEngine.UI.ScrollRect (Unity 5.5/5.6). There is no layout: the normalized positions
// hold what was set, clamped to 0..1, and drags and scrolls move nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A scrollable view of its content.
    /// </summary>
    public class ScrollRect : UIBehaviour, IDragHandler, IScrollHandler
    {
        [SerializeField]
        private RectTransform _content;

        [SerializeField]
        private RectTransform _viewport;

        [SerializeField]
        private bool _horizontal = true;

        [SerializeField]
        private bool _vertical = true;

        private Vector2 _normalizedPosition;

        public RectTransform content
        {
            get { return _content; }
            set { _content = value; }
        }

        public RectTransform viewport
        {
            get { return _viewport; }
            set { _viewport = value; }
        }

        public bool horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        public bool vertical
        {
            get { return _vertical; }
            set { _vertical = value; }
        }

        public Vector2 normalizedPosition
        {
            get { return _normalizedPosition; }
            set { _normalizedPosition = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)); }
        }

        public float horizontalNormalizedPosition
        {
            get { return _normalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, _normalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return _normalizedPosition.y; }
            set { normalizedPosition = new Vector2(_normalizedPosition.x, value); }
        }

        /// <summary>
        /// Nothing scrolls by inertia here, so there is nothing to stop.
        /// </summary>
        public void StopMovement()
        {
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }

        public virtual void OnScroll(PointerEventData data)
        {
        }
    }
}
