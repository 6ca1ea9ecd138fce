/*
 * Centres a RectTransform inside its canvas at a fixed content width on PC builds and WebGL. The
 * base width is 1300, and a container flagged as a window container doubles it to 2600 while a
 * wide window is shown. Window-open, tab-change and close events update _activeWidth. Update
 * watches the canvas width; both that and the events feed SetContainerSize, which sets equal left
 * and right margins and fixed bottom and top insets.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using DG.Tweening;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class PCCanvasContainer : MonoBehaviour
    {
        private bool IsPCVersion
        {
            get
            {
                return Game.IsPCVersion || Application.platform == RuntimePlatform.WebGLPlayer ;
            }
        }
        
        private RectTransform _rect;

        [SerializeField] private RectTransform _parentCanvasTransform;
        [SerializeField] private bool _isWindowContainer;
        [SerializeField] private Transform _fadeSprite;

        /// <summary>
        /// Starts at 0, so the first Update with a non-zero canvas width triggers a resize.
        /// </summary>
        private float _lastWidth;

        private float width = 1300f;
        private float _activeWidth = 1300f;

        private void Awake()
        {
            _rect = GetComponent<RectTransform>();

            if (_isWindowContainer)
            {
                // Only window containers react to UI events; any other container keeps the 1300
                // width.
                Game.UI.Manager.SubscribeOnWillOpen(Game.Lifetime, OnWindowOpen);
                Game.UI.Manager.SubscribeOnUIAction(Game.Lifetime, OnUIAction);
            }
        }

        private void OnWindowOpen(GenericWindow wnd)
        {
            if (wnd != null)
            {
                // A null window leaves the previous width unchanged, but the layout is still
                // reapplied.
                _activeWidth = wnd.IsWide
                    ? width * 2
                    : width;
            }

            SetContainerSize();
        }

        private void OnUIAction(UIActionKind kind, object obj)
        {
            // A close resets the width to narrow, and a tab change takes the wideness of the tab's
            // parent window. Any other action kind only reapplies the current width.
            if (kind == UIActionKind.UIClosed)
            {
                _activeWidth = width;
            }

            if (kind == UIActionKind.TabSelectionChange)
            {
                if (obj is ATab tab)
                {
                    if (tab.ParentWindow != null)
                    {
                        _activeWidth = tab.ParentWindow.IsWide
                            ? width * 2
                            : width;
                    }
                }
            }

            SetContainerSize();
        }


        private void OnEnable()
        {
            if (!IsPCVersion)
            {
                // Disabling the component stops Update on non-PC platforms. The SetContainerSize
                // call below then returns at once.
                this.enabled = false;
            }

            SetContainerSize();
        }

        private void Update()
        {
            if (_lastWidth != _parentCanvasTransform.rect.width)
            {
                _lastWidth = _parentCanvasTransform.rect.width;
                SetContainerSize();
            }
        }

        private void SetContainerSize()
        {
            if (!IsPCVersion )
            {
                return;
            }

            if (_parentCanvasTransform == null)
            {
                // When no parent canvas is assigned, the direct parent's Canvas is used if it has
                // one.
                if (transform.parent.GetComponent<Canvas>() is var parentCanvas && parentCanvas != null)
                {
                    _parentCanvasTransform = parentCanvas.GetComponent<RectTransform>();
                }
            }

            // Example: a canvas 1920 wide with an active width of 1300 gives left = 310, which
            // yields a 1300-wide strip inset 20 at the bottom and 86 at the top. A canvas narrower
            // than the active width makes left negative, and the container then overflows on both
            // sides.
            var left = (_parentCanvasTransform.rect.width - _activeWidth) *0.5f;
            _rect.offsetMin = new Vector2(left, 20);
            _rect.offsetMax = new Vector2(-left, -86);

            if (_fadeSprite != null)
                _fadeSprite.gameObject.SetActive(true);
        }
    }
}
