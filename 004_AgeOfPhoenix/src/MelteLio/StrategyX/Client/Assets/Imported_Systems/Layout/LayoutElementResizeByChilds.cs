/*
 * Sets a LayoutElement's preferred width and height to the largest extent among its direct
 * children, optionally skipping inactive ones. It recomputes in Awake and on explicit UpdateSize
 * calls.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.Imported_Systems.Layout
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(LayoutElement))]
    public class LayoutElementResizeByChilds : UIBehaviour
    {
        private RectTransform _rectTransform;
        private LayoutElement _layout;

        [SerializeField]
        private bool setWidth = true;

        [SerializeField]
        private bool setHeight = true;

        [SerializeField]
        private bool ignoreInactive = true;

        protected override void Awake()
        {
            if (_layout == null)
            {
                _layout = GetComponent<LayoutElement>();
            }
            if (_rectTransform == null)
            {
                _rectTransform = GetComponent<RectTransform>();
            }
            UpdateSize();
        }

        public void UpdateSize()
        {
            if (_rectTransform == null || _layout == null)
            {
                return;
            }

            // An empty Bounds is centred at the origin with zero size, so when no child is
            // counted, both preferred sizes become 0.
            var bounds = new Bounds();

            if (transform.childCount > 0)
            {
                // Each child is cast to RectTransform, so every child needs one.
                foreach (RectTransform child in transform)
                {
                    //Ignore disactive panel
                    if (ignoreInactive && !child.gameObject.activeSelf)
                    {
                        continue;
                    }

                    // Every box is centred on the origin, so encapsulating them keeps, per axis,
                    // the largest absolute value of size minus position. For example, children of
                    // size (100,50) at (0,-20) and (80,120) at (10,0) give (100,70) and (70,120),
                    // so the result is 100 by 120.
                    bounds.Encapsulate(new Bounds(Vector3.zero, child.rect.size - child.anchoredPosition));
                }
            }

            if (setWidth)
            {
                _layout.preferredWidth = bounds.size.x;
            }
            if (setHeight)
            {
                _layout.preferredHeight = bounds.size.y;
            }
        }
    }
}
