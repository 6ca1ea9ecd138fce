using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Shows an AsyncSprite on the Image beside it: retains the sprite while it is set, puts it on
    /// the image once loaded and releases it when another is set or the object is destroyed. While
    /// the sprite loads the image shows nothing, or the preloader when one is set.
    /// </summary>
    public class AsyncImage : MonoBehaviour
    {
        [SerializeField] private AAsyncPreloader _preloader;

        private Image _image;
        private AsyncSprite _sprite;
        private LifetimeDefinition _spriteDefinition;

        public void Set(AsyncSprite sprite)
        {
            if (_image == null)
                _image = GetComponent<Image>();

            if (ReferenceEquals(_sprite, sprite))
                return;

            Clear();
            _sprite = sprite;
            if (sprite == null)
            {
                _image.sprite = null;
                return;
            }

            _spriteDefinition = Lifetimes.Define(EternalLifetime.Instance);
            sprite.Retain(this);
            if (sprite.IsReady)
            {
                Show(sprite);
            }
            else
            {
                _image.sprite = null;
                if (_preloader != null)
                {
                    _preloader.SetData(sprite.PreloaderData);
                    _preloader.SetTarget(_image);
                    _preloader.Play(true);
                }
                sprite.SubscribeOnLoaded(_spriteDefinition.Lifetime, Show);
            }
        }

        private void Show(AsyncSprite sprite)
        {
            // A late notice for a sprite replaced meanwhile is ignored.
            if (!ReferenceEquals(_sprite, sprite))
                return;

            if (_preloader != null)
                _preloader.Stop();
            _image.sprite = sprite.Sprite;
        }

        private void Clear()
        {
            if (_spriteDefinition != null)
            {
                _spriteDefinition.Terminate();
                _spriteDefinition = null;
            }
            if (_sprite != null)
            {
                _sprite.Release(this);
                _sprite = null;
            }
            if (_preloader != null)
                _preloader.Stop();
        }

        private void OnDestroy()
        {
            Clear();
        }
    }
}
