/*
 * Shows one news entry as a collapsible card. Init records the entry and its read state and gives
 * the image its own material copy. Unless the entry is cached, Init also loads the picture from
 * the entry's URI in a coroutine. After the frame ends, InitElementSize measures the card, then
 * opens it if unread or plays the closed animation if read. OpenDetailInfo flips the open state
 * and marks the entry read on its first opening, and AnimationPlay tweens the image, arrow, height
 * and text block to match.
 */
using Binding;
using DG.Tweening;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DataFormatEx = AgeOfPhoenix.Client.System.Core.Extensions.DataFormatEx;
using Random = UnityEngine.Random;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class NewsItem : APropertyBindableBehaviour
    {
        [SerializeField] private Image _image;
        [SerializeField] private GameObject _spinner;
        [SerializeField] private Transform _arrowTransform;
        [SerializeField] private LayoutElement _layoutElement;
        [SerializeField] private AspectRatioFitter _fitter;
        [SerializeField] private Color _activeColor;
        [SerializeField] private Color _deactiveColor;
        [SerializeField] private CanvasGroup _fullItemCanvasGroup;
        [SerializeField] private VerticalLayoutGroup _textBlockLayoutGroup;

        private NewsEntry _entry;
        private Sprite _sprite;
        /// <summary>
        /// This is a per-item copy of the image material, so tweening _EffectAmount on one card
        /// does not change other cards that share the original material.
        /// </summary>
        private Material _materialCopy;

        private bool _isDetailedViewOpened;
        private bool _isRead;

        [Bindable] private string Time_dd_mm_yyyy { get { return DataFormatEx.ToDayMonthYearString(_entry.TimeUtcTicks); } }
        [Bindable] private string Title { get { return _entry.Title; } }
        [Bindable] private string Description { get { return _entry.FullDescription; } }
        [Bindable] private bool IsDetailedViewOpened { get { return _isDetailedViewOpened; } }
        [Bindable] public bool IsReaded { get { return _isRead; } }

        private Vector2 _initialLESize;

        /// <summary>
        /// Returns -1 until Init has supplied an entry.
        /// </summary>
        public long NewsId { get { return _entry == null ? -1 : _entry.NewsId; } }

        public void Init(NewsEntry entry, bool cached)
        {
            _entry = entry;

            if (Game.State.SocialManager.IsNewsEntryRead(entry))
            {
                _isRead = true;
            }

            if (_image != null)
            {
                if (_materialCopy == null)
                {
                    _materialCopy = new Material(_image.material);
                    _image.material = _materialCopy;
                }
                if (!cached)
                {
                    Game.CoroutineProvider.StartCoroutine(LoadTexture());
                    MakeBindReadyAndRebindAll();
                }
            }

            Game.CoroutineProvider.StartCoroutine(InitElementSize());
        }

        private IEnumerator InitElementSize()
        {
            if (_layoutElement != null)
            {
                // Waiting until the end of the frame lets layout give the element its width before
                // the height is derived from it.
                yield return new WaitForEndOfFrame();
                var rect = _layoutElement.gameObject.GetComponent<RectTransform>();
                // Height follows the fitter's ratio: a 600-wide element with aspect ratio 2 gets a
                // preferred height of 300, which becomes the fully opened size.
                _layoutElement.preferredHeight = rect.rect.width / _fitter.aspectRatio;
                _initialLESize = new Vector2(_layoutElement.preferredWidth, _layoutElement.preferredHeight);
            }

            // Unread entries start opened, which also marks them read; read entries stay closed.
            if (!_isRead) OpenDetailInfo();
            else AnimationPlay();
        }

        public void OpenDetailInfo()
        {
            _isDetailedViewOpened = !_isDetailedViewOpened;

            RaisePropertyChanged("Description");
            RaisePropertyChanged("IsDetailedViewOpened");

            // Only the first opening reports the entry as read to the social manager.
            if (!_isRead && _isDetailedViewOpened)
            {
                _isRead = true;
                Game.State.SocialManager.ReadNewsEntry(_entry);
            }

            AnimationPlay();
        }
       
        private void AnimationPlay()
        {
            if (_image != null)
            {
                // Running tweens are killed first so quick repeated toggles do not leave two
                // animations fighting over the same value.
                _image.DOKill();
                _image.material.DOKill();
                // The bool becomes 0 when the card is open and 1 when it is closed, which is the
                // target for _EffectAmount.
                _image.material.DOFloat(Convert.ToInt32(!_isDetailedViewOpened), "_EffectAmount", 0.3f);
                _image.DOColor(_isDetailedViewOpened ? _activeColor : _deactiveColor, 0.3f); 
            }
            _arrowTransform.DOKill();
            // Vector3.back times 90 is (0, 0, -90), and the open state flips the sign, so the
            // arrow turns to 90 degrees on Z when open and -90 when closed.
            _arrowTransform.DORotate(Vector3.back * 90 * ((_isDetailedViewOpened)?-1:1), 0.3f).SetEase(Ease.InOutSine);

            if (_layoutElement != null)
            {
                _layoutElement.DOKill();
                // A closed card shrinks to half the initial height, for example from 300 to 150,
                // and keeps the initial width.
                _layoutElement.DOPreferredSize(new Vector2(_initialLESize.x, _isDetailedViewOpened ? _initialLESize.y : _initialLESize.y / 2), 0.3f).SetEase(Ease.InOutQuad);
            }
            _textBlockLayoutGroup.enabled = _isDetailedViewOpened;
            _fullItemCanvasGroup.DOKill();
            // Opening fades the text in over 0.3 seconds after a 0.1-second delay; closing fades
            // it out in 0.1 seconds at once.
            _fullItemCanvasGroup.DOFade(_isDetailedViewOpened ? 1 : 0, _isDetailedViewOpened ? 0.3f : 0.1f).SetDelay(_isDetailedViewOpened ? 0.1f : 0);
            _fullItemCanvasGroup.transform.DOScaleY(_isDetailedViewOpened ? 1 : 0, 0.3f);
        }

        private IEnumerator LoadTexture()
        {
            if (string.IsNullOrEmpty(_entry.ImageUri) == false)
            {
                if (_spinner != null) _spinner.SetActive(true);
                var initialColor = _image.color;
                // The image is made fully transparent at once and faded back to its original alpha
                // only if the download succeeds, so a failed load leaves it hidden.
                _image.CrossFadeAlpha(0, 0, true);
                var www = new WWW(_entry.ImageUri.Trim());
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    Texture2D tex = www.texture;
                    _image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.one * .5f);
                    _image.CrossFadeAlpha(initialColor.a, 0.3f, true);
                }
                www.Dispose();
                if (_spinner != null) _spinner.SetActive(false);
                RebindAll();
            }
        }
    }
}
