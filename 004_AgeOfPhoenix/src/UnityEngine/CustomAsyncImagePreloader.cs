/*
 * Preloader shown over an Image while it loads: SetTarget attaches it as a child of the target,
 * Play hides the target and shows the preloader, and Stop fades the target back in and hides the
 * preloader.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace UnityEngine
{
    public class CustomAsyncImagePreloader : AAsyncPreloader
    {
        [SerializeField]
        private TweenRotation _tweener;

        private Image _targetImage;
        private float _cachedAlpha = 1f;
        
        public override void Play(bool startFrame = false)
        {
            if (_targetImage != null)
            {
                // Zero duration sets the renderer alpha at once; this alpha is separate from the
                // alpha of the Image color.
                _targetImage.CrossFadeAlpha(0f, 0f, true);
            }
            gameObject.SetActive(true);
        }

        public override void Stop()
        {
            if (_targetImage != null)
            {
                // Fades back to full renderer alpha over 0.1 s, ignoring Time.timeScale so it also
                // runs while the game is paused.
                _targetImage.CrossFadeAlpha(1f, .1f, true);
            }
            
            gameObject.SetActive(false);
        }

        public override void SetData(AsyncPreloaderData data)
        {
            
        }

        public override void SetTarget(Component graphic)
        {
            // false keeps the preloader's local position, rotation and scale instead of its world
            // ones.
            transform.SetParent(graphic.transform, false);
            _targetImage = graphic as Image;
            if (_targetImage != null)
            {
                _cachedAlpha = _targetImage.color.a;
            }
        }

        private void UpdatePreloaderSize()
        {
            if (transform.parent == null)
                return;
            
            RectTransform parent = transform.parent.GetComponent<RectTransform>();
            float size = Mathf.Min(parent.rect.width, parent.rect.height);
            size = Mathf.Clamp(size * 0.2f, 100, 220);
            RectTransform rect = GetComponent<RectTransform>();
            rect.sizeDelta = Vector2.one * size;
        }
    }
}
