/*
 * Extends ScrollRect so a drag pans the minimap with inertia, and adds taps and several kinds of
 * zoom. Zoom amounts go out through onScrollAction as a power, a screen point and a camera. These
 * come from the mouse wheel, a double tap, a double tap followed by a drag, and a two-finger pinch
 * that Update polls from Input. OnPointerDown counts taps. The first tap schedules a delayed click
 * and a tap-count reset on Game.Timeline. A second tap that arrives while the reset is still
 * pending cancels the click and enters double-tap zoom mode. Clicks go out through onClickAction.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;

public class MiniMapScrollRect : ScrollRect, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Carries the zoom amount, the screen point to zoom around and the event camera.
    /// </summary>
    [System.Serializable]
    public class MyFloatEvent : UnityEvent<float, Vector2, Camera>
    {
    }

    [System.Serializable]
    public class MyPointerEvent : UnityEvent<PointerEventData>
    {
    }

    [SerializeField] private float _maxDoubleTapDelay;
    [SerializeField] private MyFloatEvent onScrollAction;
    [SerializeField] private MyPointerEvent onClickAction;

    private Camera _camera;
    private int _tapCount;
    private Vector2 _doubleTapPos;
    private bool _isZoomingByDoubleTap;
    private PointerEventData _pointerClickEventData;
    private Vector2 _prevTouch1;
    private Vector2 _prevTouch2;

    private bool _pressed;
    private float _dpi;
    
    public float PixelsThreashold = 1;

    protected override void OnEnable()
    {
        // Multi-touch must be on for the pinch polling in Update. The tap count is cleared so a
        // disable in the middle of a gesture leaves no stale taps.
        Input.multiTouchEnabled = true;
        _dpi = Screen.dpi;
        CancelZoomByDoubleTap();
        base.OnEnable();
    }

    protected override void OnDisable()
    {
        Input.multiTouchEnabled = true;
        base.OnDisable();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Presses made while two or more fingers are down do not count as taps, so a pinch is
        // never read as a double tap.
        if (Input.touchCount < 2)
        {
            _tapCount++;

            if (_tapCount == 1)
            {
                _pointerClickEventData = eventData;
                // Both actions use the same delay. If no second tap arrives, the click fires and
                // the tap count goes back to 0.
                Game.Timeline.AddAction(InvokeOnClick, _maxDoubleTapDelay);
                Game.Timeline.AddAction(CancelZoomByDoubleTap, _maxDoubleTapDelay);
            }

            if (_tapCount == 2)
            {
                // Continues only when the removal returns true, that is when the scheduled reset
                // was still pending. In that case the pending single click is also cancelled.
                if (Game.Timeline.RemoveAllActionOccurrences(CancelZoomByDoubleTap))
                {
                    _isZoomingByDoubleTap = true;
                    _doubleTapPos = eventData.position;
                    Game.Timeline.RemoveAllActionOccurrences(InvokeOnClick);
                }
            }

            // A third quick tap clears the count instead of zooming again.
            if (_tapCount > 2)
            {
                CancelZoomByDoubleTap();
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // The count is still 2 only if no drag happened in between, because OnBeginDrag resets it.
        // So a double tap followed by a release zooms in by a fixed .05 at the release point.
        if (_tapCount == 2)
        {
            var zoomPower = .05f;
            onScrollAction.Invoke(zoomPower, eventData.position, eventData.enterEventCamera);
            CancelZoomByDoubleTap();
        }

        _isZoomingByDoubleTap = false;
    }

    public override void OnScroll(PointerEventData data)
    {
        _camera = data.enterEventCamera;
        // Maps the wheel's -1..1 range onto -.025..0.05, so one wheel step zooms in twice as far
        // as it zooms out.
        var zoomDelta = Math2.Remap(data.scrollDelta.y, -1, 1, -.025f, .05f);
        
        onScrollAction.Invoke(zoomDelta, data.position, data.enterEventCamera);
    }

    public override void OnBeginDrag(PointerEventData data)
    {
        _camera = data.enterEventCamera;
        // Clears the tap count but keeps _isZoomingByDoubleTap. A double tap followed by a drag
        // therefore still reaches the zoom branch in OnDrag.
        CancelZoomByDoubleTap();
        base.OnBeginDrag(data);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        // With more than one finger down, any pending click is cancelled and the ScrollRect drag
        // ends, so a pinch handled in Update does not also pan the map.
        if (TouchCount > 1)
        {
            Game.Timeline.RemoveAllActionOccurrences(InvokeOnClick);
            base.OnEndDrag(eventData);
            return;
        }

        if (_isZoomingByDoubleTap && !Game.IsPCVersion)
        {
            // Dragging up zooms out and dragging down zooms in, scaled by screen height. For
            // example, with a height of 1000, a delta.y of -50 becomes 50, which maps to 0.05, and
            // the zoom is centered on the screen.
            float zoomPower = -eventData.delta.y;
            zoomPower = Math2.Remap(zoomPower, -Screen.height, Screen.height, -1f, 1f);
            var middleScreen = new Vector2(Screen.width / 2f, Screen.height / 2f);
            onScrollAction.Invoke(zoomPower, middleScreen, eventData.enterEventCamera);
        }
        else
        {
            //sorry for this, but ScrollRect is the best way with with inertia on all platforms
            Game.Timeline.RemoveAllActionOccurrences(InvokeOnClick);
            Game.Timeline.RemoveAllActionOccurrences(CancelZoomByDoubleTap);
            base.OnDrag(eventData);
        }
    }

    private void CancelZoomByDoubleTap()
    {
        _tapCount = 0;
    }

    private void InvokeOnClick()
    {
        onClickAction.Invoke(_pointerClickEventData);
    }

    #region TouchMethods

    private void OnBeginTouch()
    {
        _prevTouch1 = GetTouch(0);
        _prevTouch2 = GetTouch(1);
    }

    /// <summary>
    /// Zooms by the change in distance between the two fingers, scaled by screen height, around
    /// their midpoint. For example, with a height of 1000, fingers moving 100px further apart give
    /// 0.1. The camera used is the one saved by the last scroll or drag.
    /// </summary>
    private void OnTouchMove()
    {
        Vector2 currentTouch1 = GetTouch(0);
        Vector2 currentTouch2 = GetTouch(1);

        Vector2 currentVector = currentTouch1 - currentTouch2;
        Vector2 prevVector = _prevTouch1 - _prevTouch2;

        float magnitudeDelta = (currentVector).magnitude - (prevVector).magnitude;

        float zoomPower = Math2.Remap(magnitudeDelta, -Screen.height, Screen.height, -1f, 1f);
        onScrollAction.Invoke(zoomPower, Vector2.Lerp(currentTouch1, currentTouch2, .5f), _camera);

        _prevTouch1 = currentTouch1;
        _prevTouch2 = currentTouch2;
    }

    private void OnTouchEnd()
    {
    }

    #endregion


    #region GestureUtils

    private int TouchCount => Input.touchCount;

    private Vector2 GetTouch(int id) =>
        Input.GetTouch(id).position;
    

    /// <summary>
    /// Polls the touch count each frame: two touches starting begins a pinch, two touches held
    /// moves it, and dropping below two ends it.
    /// </summary>
    private void Update()
    {
        if (!_pressed && TouchCount == 2)
        {
            _pressed = true;
            OnBeginTouch();
        }
        else if (_pressed && TouchCount == 2)
        {
            OnTouchMove();
        }
        else if (_pressed && TouchCount < 2)
        {
            _pressed = false;
            OnTouchEnd();
        }
    }

    #endregion
}
