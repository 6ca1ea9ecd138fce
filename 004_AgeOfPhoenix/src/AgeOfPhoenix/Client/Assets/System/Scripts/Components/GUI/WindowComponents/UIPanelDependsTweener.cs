/*
 * Slides a panel along one axis by the combined size of a growing number of its visible contents,
 * so each PlayNextState call reveals one more item and the call after the last returns the panel
 * home. The step count wraps over 0..Length, where Length counts only non-null active contents and
 * is recounted on each use. CanOpen tells bound UI whether another step remains.
 */
using UnityEngine;
using System.Linq;
using Binding;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.WindowComponents
{
    [RequireComponent(typeof(RectTransform))]
    public class UIPanelDependsTweener : APropertyBindableBehaviour
    {
        [SerializeField]
        float _duration;
        [SerializeField]
        RectTransform[] _contents;
        [SerializeField]
        Orientation _orientation;
        [SerializeField]
        UITweener.Method _ease;
        [SerializeField]
        float _space;

        /// <summary>
        /// Number of visible contents currently revealed, from 0 to Length.
        /// </summary>
        int _currentState;

        Vector2 _initPosition;
        RectTransform _rectTransform;

        [Bindable]
        public bool CanOpen
        {
            get { return _currentState < Length; }
        }

        int Length
        {
            get { return _contents.Count(item => item != null && item.gameObject.activeSelf); }
        }


        void Awake()
        {
            _rectTransform = GetComponent<RectTransform>();
            // Cached once; every tween target and the reset in OnEnable are offsets from this
            // position.
            _initPosition = _rectTransform.anchoredPosition;
        }

        public void OnEnable()
        {
            // Re-enabling snaps back to the closed state without tweening.
            _currentState = 0;
            _rectTransform.anchoredPosition = _initPosition;

            RaisePropertyChanged("CanOpen");
        }

        public void PlayNextState()
        {
            // With 3 visible contents the state goes 1, 2, 3, then wraps to 0.
            _currentState = (_currentState + 1) % (Length + 1);

            RaisePropertyChanged("CanOpen");
            PlayState();
        }

        void PlayState()
        {
            var delta = Vector2.zero;
            // i counts the contents added and j walks the array, so null or hidden entries are
            // skipped without using up a step. Widths 100 and 80 with space 10 at state 2 give
            // delta.x = 200.
            for (int i = 0, j = 0; i < _currentState && j < _contents.Length; j++)
            {
                if (_contents[j] == null || !_contents[j].gameObject.activeSelf) continue;

                if (_orientation == Orientation.Horizontal)
                {
                    delta.x += _contents[j].rect.width + _space;
                }
                else
                {
                    delta.y += _contents[j].rect.height + _space;
                }
                i++;
            }

            var tween = TweenPosition.BeginForRectTransform(this.gameObject, _duration, _initPosition + delta);
            // Starting from the current position lets a tween that is interrupted midway continue
            // from where the panel is.
            tween.from = _rectTransform.anchoredPosition;
            tween.method = _ease;
        }

        enum Orientation
        {
            Horizontal,
            Vertical
        }
    }
}
