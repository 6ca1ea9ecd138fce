/*
 * Sliding hint popup, built once from a prefab under the UI content and kept across scene loads.
 * Each PopupPosition value maps linearly to an anchored y: steps of 0.38 × the reference height,
 * with the integer value 2 at zero. Show snaps the panel to the hidden position on the same side,
 * then tweens it in over 0.5 seconds. Hide tweens back out to the upper hidden position when shown
 * Upper, and to the lower hidden position otherwise. IsVisible is true whenever the stored
 * position is neither hidden value.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class TutorialSmallPopup : MonoBehaviour {
        [SerializeField]
        private Transform tutorialObject;
        [SerializeField]
        private PopupPosition targetPosition = PopupPosition.Middle;
        [SerializeField]
        private Text text;
        [SerializeField]
        private Canvas canvas;

        private RectTransform rectTransform;
        private PopupPosition _popupPosition;
        private static TutorialSmallPopup _instance;

        private PopupPosition popupPosition { 
            // The setter skips equal values. SetPopupPosition also stores _popupPosition itself,
            // so the assignment after it changes nothing further.
            set { 
                if (_popupPosition == value)
                    return;

                SetPopupPosition(value);
                _popupPosition = value;
            }
            get {
                return _popupPosition;
            }
        }       

        /// <summary>
        /// The position is stored when a move begins, so IsVisible becomes false at the start of a
        /// hide tween, not at its end.
        /// </summary>
        public bool IsVisible => 
            _popupPosition != PopupPosition.HideBottom && 
                _popupPosition != PopupPosition.HideUpper;

        public static TutorialSmallPopup GetInstance() {
            if (_instance == null) {
                var prefab = Resources.Load<GameObject>("TutorialSmallPopup");
                var o = Instantiate(prefab, UI.Manager.UIContent);
                _instance = o.GetComponent<TutorialSmallPopup>();
                _instance.canvas.overrideSorting = true;
				_instance.canvas.sortingLayerName = "UI_Spinner";  
				_instance.canvas.sortingOrder = 0;                  
                _instance.transform.position = new Vector3(0, 0, -100);
                _instance.transform.localScale = Vector3.one;
                var rect = _instance.GetComponent<RectTransform>();
                rect.anchorMin = Vector2.zero;
                rect.anchorMax = Vector2.one;
                rect.offsetMin = Vector2.zero;
                rect.offsetMax = Vector2.zero;
                // Forced, so the popup starts at the upper hidden position with no tween.
                _instance.SetPopupPosition(PopupPosition.HideUpper, true);                
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }

        private void Awake() {
            // Awake runs while the prefab is instantiated, so rectTransform is set before
            // GetInstance calls SetPopupPosition.
            rectTransform = tutorialObject.GetComponent<RectTransform>();
        }

        public void SetPopupPosition(PopupPosition newPosition, bool force = false, Action onFinishAction = null) {            
            // Works on the singleton's transform, keeping it at z = -100 whatever the caller's
            // instance is.
            var setPos = _instance.transform.localPosition;
            setPos.z = -100;
            _instance.transform.localPosition = setPos;

            var canvas = GetComponentInParent<CanvasScaler>();
            // Example with a reference height of 1080: oneStep = -1080 × 0.5 × 0.76 = -410.4.
            // Integer value 2 gives y 0, value 3 gives -410.4, and value 0 gives 820.8.
            float oneStep = -canvas.referenceResolution.y * 0.5f * 0.76f;
            var newPostion = ((int)newPosition - 2) * oneStep;
            var to = rectTransform.anchoredPosition;
            to.y = newPostion;

            _popupPosition = newPosition;
            // Kills any running tween on the panel so the new move replaces it. Kill does not
            // complete the old tween by default, so its onFinishAction is never called.
            DOTween.Kill(rectTransform);

            // A forced move jumps straight to the target and calls the callback at once.
            if (force) {
                rectTransform.anchoredPosition = to;
                onFinishAction?.Invoke();
            }
            else {
                rectTransform.DOAnchorPos(to, 0.5f).SetEase(Ease.InOutCubic).OnComplete(() => {
                    onFinishAction?.Invoke();
                });
            }
        }

        /// <summary>
        /// Editor context menu action that moves the popup to the position set in the inspector.
        /// </summary>
        [ContextMenu("SetPosition")] private void EditorSetPosition() {
            SetPopupPosition(targetPosition);
        }

        public void Show(string message, PopupPosition newPosition) {
            text.text = message;            
            // Starts from the hidden position on the same side, so an Upper popup slides in from
            // above and any other slides in from below.
            if (newPosition == PopupPosition.Upper) {
                SetPopupPosition(PopupPosition.HideUpper, true);
            }
            else {
               SetPopupPosition(PopupPosition.HideBottom, true);
            }
            SetPopupPosition(newPosition);
        }

        public void HideWithPosition(PopupPosition newPosition, bool force = false) {
            SetPopupPosition(newPosition, force);
        }

        public void OnPopupClick() {
            Hide();
        }

        public void Hide(Action onHide = null) {
            // Only Upper leaves upward; every other position, including Middle, hides toward the
            // bottom.
            if (_popupPosition == PopupPosition.Upper) {
                SetPopupPosition(PopupPosition.HideUpper, false, onHide);
            }
            else {
                SetPopupPosition(PopupPosition.HideBottom, false, onHide);
            }
        }        

    }
}
