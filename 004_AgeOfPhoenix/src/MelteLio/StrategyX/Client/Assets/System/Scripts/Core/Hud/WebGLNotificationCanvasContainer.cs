/*
 * Works like the PC canvas container, centring a RectTransform at 1300 or, for wide windows, 2600
 * units on PC builds and WebGL. The parent is taken from Game.UI.Canvas on each resize. The
 * horizontal margin is also scaled by Screen.width divided by the canvas width before it is
 * applied. Window, tab and close events and changes to the canvas width all lead to
 * SetContainerSize.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using DG.Tweening;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class WebGLNotificationCanvasContainer : MonoBehaviour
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

        private float _lastWidth;

        private float width = 1300f;
        private float _activeWidth = 1300f;

        private float _canvasHeight = 2048;

        private void Awake()
        {
            _rect = GetComponent<RectTransform>();

            if (_isWindowContainer)
            {
                Game.UI.Manager.SubscribeOnWillOpen(Game.Lifetime, OnWindowOpen);
                Game.UI.Manager.SubscribeOnUIAction(Game.Lifetime, OnUIAction);
            }
        }

        private void OnWindowOpen(GenericWindow wnd)
        {
            if (wnd != null)
            {
                _activeWidth = wnd.IsWide
                    ? width * 2
                    : width;
            }

            SetContainerSize();
        }

        private void OnUIAction(UIActionKind kind, object obj)
        {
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
                // Turns off Update on non-PC platforms; SetContainerSize below returns early
                // there.
                this.enabled = false;
            }

            SetContainerSize();
        }

        private void Update()
        {
            // Compares the canvas width every frame, and any change reapplies the margins.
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

            // Whenever Game.UI.Canvas is non-null, it replaces whatever parent was assigned in the
            // inspector.
            if (Game.UI.Canvas is var parentCanvas && parentCanvas != null)
            {
                _parentCanvasTransform = parentCanvas.GetComponent<RectTransform>();
            }

            // Screen.width is an int divided by a float width, so the ratio is a float. For
            // example, 1280 / 1920 gives about 0.667.
            var res = UnityEngine.Screen.width / _parentCanvasTransform.rect.width;
            
            // Continuing the example with an active width of 1300: (1920 - 1300) * 0.5 * 0.667
            // gives a left margin of about 206.7.
            var left = (_parentCanvasTransform.rect.width -_activeWidth ) * 0.5f * res;
            _rect.offsetMin = new Vector2(left, 20);
            // Only the horizontal margins are scaled; the bottom and top insets stay at 20 and 86.
            _rect.offsetMax = new Vector2(-left, -86);

            if (_fadeSprite != null)
                _fadeSprite.gameObject.SetActive(true);
        }
    }
}
