/*
 * Keeps a LayoutElement's preferred size in step with the ratio of the AspectRatioFitter on the
 * same object, so parent layout groups reserve the space the fitter will take. Awake resolves both
 * components and computes once, OnRectTransformDimensionsChange recomputes on every resize, and
 * ExecuteInEditMode makes this run in the editor as well.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.Imported_Systems.Layout
{
    using UnityEngine;

    [ExecuteInEditMode]
    [RequireComponent(typeof(AspectRatioFitter), typeof(LayoutElement))]
    public class LayoutElementFitter : UIBehaviour
    {
        [SerializeField]
        private AspectRatioFitter _fitter;
        [SerializeField]
        private LayoutElement _layout;

        protected override void Awake()
        {
            // References assigned in the inspector are kept; GetComponent is only a fallback when
            // a field is empty.
            if (_fitter == null)
            {
                _fitter = GetComponent<AspectRatioFitter>();
            }
            if (_layout == null)
            {
                _layout = GetComponent<LayoutElement>();
            }
            SetHeight();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetHeight();
        }

        private void SetHeight()
        {
            var rectTransform = GetComponent<RectTransform>();
            if (rectTransform == null || _layout == null || _fitter == null)
            {
                return;
            }

            switch (_fitter.aspectMode)
            {
                case AspectRatioFitter.AspectMode.HeightControlsWidth:
                    // For example, a rect height of 100 with ratio 2 gives a preferred width of
                    // 200.
                    _layout.preferredWidth = rectTransform.rect.height * _fitter.aspectRatio;
                    break;
                case AspectRatioFitter.AspectMode.WidthControlsHeight:
                    _layout.preferredHeight = rectTransform.rect.width / _fitter.aspectRatio;
                    break;
                // FitInParent uses the same rule as WidthControlsHeight, while the remaining modes
                // leave the layout element unchanged.
                case AspectRatioFitter.AspectMode.FitInParent:
                    _layout.preferredHeight = rectTransform.rect.width / _fitter.aspectRatio;
                    break;
            }

        }
    }
}
