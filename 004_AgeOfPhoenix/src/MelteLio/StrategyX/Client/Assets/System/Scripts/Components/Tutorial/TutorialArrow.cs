/*
 * Shows one shared on-screen arrow that points at a UI element or a world object. GetInstance
 * creates it lazily from a resource prefab under the UI content and keeps it across scene loads.
 * Show stores the target, an optional clamping container, a direction and the autorotate flag,
 * then rotates the arrow, sets canvas sorting and fades it in. Hide fades it out and drops the
 * target. While visible, Update repositions the arrow every frame and, with autorotate, flips it
 * by its vertical position.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class TutorialArrow : MonoBehaviour
    {
        [SerializeField]
        private GameObject _arrowObject;

        [SerializeField]
        private Image _image;

        /// <summary>
        /// Shared instance, so every caller moves and hides the same arrow.
        /// </summary>
        private static TutorialArrow _instance;
        private bool _isVisible;
        private ArrowDirection _arrowDirection;
        private Transform _target;
        private Transform _targetContainer;
        private bool _autorotate;

        public bool IsVisible
        {
            get { return _isVisible; }
        }

        /// <summary>
        /// Setup runs on the first call only. The arrow starts hidden with no fade, its position
        /// and scale are reset, and its offsets are zeroed so the rect fills its parent.
        /// </summary>
        public static TutorialArrow GetInstance()
        {
            if (_instance == null)
            {
                var prefab =  Resources.Load<GameObject>("CampaignTutorialArrow");
                var go = Instantiate(prefab, UI.Manager.UIContent);
                _instance = go.GetComponent<TutorialArrow>();
                _instance.Hide(true);
                _instance.transform.position = Vector3.zero;
                _instance.transform.localScale = Vector3.one;
                var rt = _instance.GetComponent<RectTransform>();
                rt.offsetMin = Vector2.zero;
                rt.offsetMax = Vector2.zero;
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }    

        /// <summary>
        /// Targets without a RectTransform draw on UI_Base at order 0, and UI targets draw on
        /// UI_Overlay at order 4. The position is then set at once rather than waiting for the next
        /// Update.
        /// </summary>
        private void ConfigureCanvas()
        {
            if(_target == null)
            {
                return;
            }

            var canvas = GetComponent<Canvas>();
            canvas.overrideSorting = true;
            if(_target.GetComponent<RectTransform>() == null)
            {
                canvas.sortingLayerName = "UI_Base";
                canvas.sortingOrder = 0;
            }
            else
            {
                canvas.sortingLayerName = "UI_Overlay";
                canvas.sortingOrder = 4;
            }
            SetArrowPosition();

        }

        /// <summary>
        /// Force fades out instantly instead of over 0.2 seconds. Clearing _isVisible stops Update
        /// from moving the arrow.
        /// </summary>
        public void Hide(bool force = false)
        {
            _isVisible = false;
            _image.CrossFadeAlpha(0f, force ? 0f : 0.2f, true);
            _target = null;
        }

        /// <summary>
        /// A null target hides the arrow at once. Direction and canvas are set before the fade in
        /// over 0.5 seconds.
        /// </summary>
        public void Show(Transform target, Transform targetContainer = null, ArrowDirection arrowDirection = ArrowDirection.ToUp, bool autorotate = false)
        {
            if (target == null)
            {
                Hide(true);
                return;
            }

            _target = target;
            _targetContainer = targetContainer;
            _arrowDirection = arrowDirection;
            _autorotate = autorotate;
            SetArrowDirection(arrowDirection);
            ConfigureCanvas();            
            _isVisible = true;
            _image.CrossFadeAlpha(1f, 0.5f, true);
        }

        public void Update()
        {
            if (!_isVisible)
            {
                return;
            }

            SetArrowPosition();
            CheckDirection();
        }

        /// <summary>
        /// With a container, only y is clamped between its bottom-left and top-left world corners.
        /// For a container spanning y -2 to 3 and a target at y 5, the arrow sits at y 3. World
        /// targets are projected through the city camera in the City state, or the map camera
        /// otherwise, into the UI camera.
        /// </summary>
        private void SetArrowPosition()
        {
            if (_target == null)
            {
                return;
            }
            var arrowPosition = _target.transform.position;

            if (_targetContainer != null)
            {
                RectTransform rt = _targetContainer.GetComponent<RectTransform>();
                var corners = new Vector3[4];
                rt.GetWorldCorners(corners);
                arrowPosition.y = Mathf.Clamp(arrowPosition.y, corners[0].y, corners[1].y);                
                _arrowObject.transform.position = arrowPosition;
                return;
            }

            if (_target.GetComponent<RectTransform>() == null)
            {
                if (Manager.CurrentState == GameState.City)
                {
                    var screenPos = Game.CityRoot.Viewport.Camera.WorldToScreenPoint(_target.position);
                    arrowPosition = UI.Camera.ScreenToWorldPoint(screenPos);
                    _arrowObject.transform.position = arrowPosition;
                }
                else
                {
                    var screenPos = State.MapManager.View.Camera.WorldToScreenPoint(_target.position);
                    arrowPosition = UI.Camera.ScreenToWorldPoint(screenPos);
                    _arrowObject.transform.position = arrowPosition;

                }
                return;
            }
            _arrowObject.transform.position = arrowPosition;
        }

        /// <summary>
        /// ToUp is 0 degrees and anything else is 180. DOKill stops a running turn first; force
        /// turns instantly, otherwise over 0.3 seconds, and _arrowDirection changes only when the
        /// tween completes.
        /// </summary>
        private void SetArrowDirection(ArrowDirection dir, bool force = true)
        {
            
            var needRotation = new Vector3(0, 0, dir == ArrowDirection.ToUp ? 0 : 180);
            _arrowObject.transform.DOKill();
            _arrowObject.transform.DOLocalRotate(needRotation, force ? 0f : 0.3f).OnComplete(() =>
            {
                _arrowDirection = dir;
            });
        }

        /// <summary>
        /// Below y 0 the arrow points down and above it up; exactly 0 changes nothing.
        /// </summary>
        private void CheckDirection()
        {
            if (!_autorotate)
            {
                return;
            }
            var pos = _arrowObject.transform.position;
            if(pos.y < 0f )
            {
                SetArrowDirection(ArrowDirection.ToDown, false);
            }
            if (pos.y > 0f)
            {
                SetArrowDirection(ArrowDirection.ToUp, false);
            }
        }
    }
}
