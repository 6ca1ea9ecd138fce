/*
 * Sets a LayoutElement's preferred size from the proportions of the Image's sprite. One chosen
 * dimension is read from the current rect, and the other is derived through the sprite's
 * AspectRatio extension. It recomputes only in Awake or when UpdateSize is called, so callers must
 * invoke UpdateSize after the sprite or rect changes.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;

namespace MelteLio.StrategyX.Client.Assets.Imported_Systems.Layout
{
    using UnityEngine;

    [ExecuteInEditMode]
    [RequireComponent(typeof(LayoutElement), typeof(Image))]
    public class LayoutElementFitterByImage : UIBehaviour
    {
        /// <summary>
        /// Selects which rect dimension is taken as given; the other dimension is written to the
        /// layout element.
        /// </summary>
        private enum Maindimension
        {
            Width,
            Height
        }

        [SerializeField]
        private Maindimension mainDimension;

        [SerializeField]
        private float mainSize;

        private RectTransform _rectTransform;
        private LayoutElement _layout;
        private Image _image;

        protected override void Awake()
        {
            if (_layout == null)
            {
                _layout = GetComponent<LayoutElement>();
            }
            if (_image == null)
            {
                _image = GetComponent<Image>();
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

            switch (mainDimension)
            {
                case Maindimension.Height:
                    // For example, a rect height of 50 and an AspectRatio of 2 give a preferred
                    // width of 100.
                    _layout.preferredWidth = _rectTransform.rect.height * _image.sprite.AspectRatio();
                    break;
                case Maindimension.Width:
                    _layout.preferredHeight = _rectTransform.rect.width / _image.sprite.AspectRatio();
                    break;
            }
        }
    }
}
