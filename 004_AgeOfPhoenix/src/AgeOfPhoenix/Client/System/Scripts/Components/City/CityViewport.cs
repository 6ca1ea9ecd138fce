/*
 * Wraps the orthographic city camera and keeps it inside the town bounds. Size clamps the zoom and
 * then sets Position again, so a zoom change also re-clamps the pan. Raycast turns a UI pointer
 * into a 2D physics hit, which the click helpers and CityDragPanel use. The double-tap handler
 * toggles the touch camera between near-max and near-min zoom.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using BitBenderGames;
using UnityEngine;
using UnityEngine.EventSystems;
using Utils;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  [RequireComponent(typeof(Camera))]
  [RequireComponent(typeof(MobileTouchCamera))]
  public class CityViewport : MonoBehaviour
  {
    [SerializeField] private float _townHalfWidth = 20.48f;
    [SerializeField] private float _townHalfHeight = 20.48f;
    [SerializeField] private float _minSize = 6f;
    [SerializeField] private float _maxSize = 16.38f;
    [SerializeField] private float _downPanelOffset;
    [SerializeField] private float _upPanelOffset;
    [SerializeField] private Collider2D _collider;
        
    private Camera _camera;
    private Transform _cameraTransform;
    private MobileTouchCamera _touchCamera;
        
    public Camera Camera
    {
      get { return _camera; }
    }
        
    public float MaxSize
    {
      get { return _maxSize; }
    }
        
    public float MinSize
    {
      get { return _minSize; }
    }

    public float Size
    {
      get { return _camera.orthographicSize; }
      set
      {
        if(value > _maxSize)
          value = _maxSize;
        if (value < _minSize)
          value = _minSize;
        _camera.orthographicSize = value;
        // Setting the same value again runs the Position clamp with the new size.
        Position = Position; // refreshing the position
      }
    }

    public Vector3 Position
    {
      get { return cameraTransform.localPosition; }
      set
      {
        var size = _camera.orthographicSize;
        if (float.IsNaN(size))
        {
          size = MinSize;
        }

        // The orthographic size is half the view height, so these are half extents. For example,
        // size 6 on a 16:9 screen gives a half width of about 10.67, which limits x to about ±9.81
        // when _townHalfWidth is 20.48.
        var height = size;        
        var width = height * Screen.width / Screen.height;
        
        if (value.x < -_townHalfWidth + width)
        {
          value.x = -_townHalfWidth + width;
        }

        if (value.x > _townHalfWidth - width)
        {
          value.x = _townHalfWidth - width;
        }

        // The panel offsets reserve an extra fraction of the half height at the bottom and the
        // top, so UI panels do not cover the town edge.
        if (value.y < -(_townHalfHeight) + height + height * _downPanelOffset)
        {
          value.y = -(_townHalfHeight) + height + height * _downPanelOffset;
        }

        if (value.y > (_townHalfHeight) - height - height * _upPanelOffset)
        {
          value.y = (_townHalfHeight) - height - height * _upPanelOffset;
        }

        // The camera's own depth is kept whatever z was passed in.
        cameraTransform.localPosition = value.SetZ(cameraTransform.localPosition.z);
      }
    }

    public float Height
    {
      // Full view height in world units, twice the orthographic size; CityDragPanel uses it to
      // scale pans.
      get { return _camera.orthographicSize * 2f; }
    }

    public float Width
    {
      get { return Height * Screen.width / Screen.height; }
    }

    public void SendClickEvent(PointerEventData eventData, GameObject restrictObject = null)
    {
      var collider = Raycast(eventData);
      if (collider == null)
      {
        return;
      }

      // With restrictObject set, only that object can receive the click.
      if (restrictObject != null && collider.gameObject != restrictObject)
      {
        return;
      }

      var handler = collider.gameObject.GetComponent<IPointerClickHandler>();
      if (handler != null)
      {
        handler.OnPointerClick(eventData);
      }
    }

    public Collider2D Raycast(PointerEventData eventData)
    {
      // The screen position is converted with the camera that received the press, and then mapped
      // into the world through the city camera.
      var spacePos = eventData.pressEventCamera.ScreenToViewportPoint(eventData.position);
      var worldPoint = _camera.ViewportToWorldPoint(spacePos);
      // A zero-direction cast tests just the point, returning the collider there or null.
      var hit = Physics2D.Raycast(worldPoint, Vector2.zero);
      return hit.collider;
    }

    public void ChangeSizeWithAnchor(float delta, PointerEventData eventData)
    {
      var anchor = eventData.pressEventCamera.ScreenToViewportPoint(eventData.position);
      var anchorPoint = _camera.ViewportToWorldPoint(anchor);
      
      ChangeSizeWithAnchor(delta, anchorPoint);
    }
    
    /// <summary>
    /// Keeps the anchor world point under the same spot on screen. The method records where the
    /// anchor sits on screen, changes Size, and then shifts Position by the distance the anchor
    /// drifted. Clamping can leave a small offset.
    /// </summary>
    public void ChangeSizeWithAnchor(float delta, Vector3 anchorPoint)
    {
      var anchor = _camera.WorldToViewportPoint(anchorPoint);
      
      Size += delta;
      
      var anchorNew = _camera.ViewportToWorldPoint(anchor);
      Position += anchorPoint - anchorNew;
    }

    private void Awake()
    {
      _camera = GetComponent<Camera>();
      _touchCamera = GetComponent<MobileTouchCamera>();
    }

    public void OnRaycast2DHit (RaycastHit2D hit)
    {
      var col = hit.collider;

      var handler = col.gameObject.GetComponent<IPointerClickHandler>();
      if (handler != null)
      {
        handler.OnPointerClick(new PointerEventData(EventSystem.current));
      }
    }

    public void OnRayDoubleClick(RaycastHit2D hit)
    {
      var col = hit.collider;
      
      var handler = col.gameObject.GetComponent<IPointerClickHandler>();
      // A double tap zooms only on empty ground. Objects with a click handler are left alone.
      if (handler == null)
      {
        var ctrl = _camera.GetComponent<FocusCameraOnItem>();
        var ctrlZoomHalf = (_touchCamera.CamZoomMax + _touchCamera.CamZoomMin) / 2f;
        var ctrlZoom = _touchCamera.CamZoom;
        var diffZoom = _touchCamera.CamZoomMax - _touchCamera.CamZoomMin;
        
        // Toggles zoom around the midpoint. With min 5 and max 15, a zoom of 7 becomes 13.5 and a
        // zoom of 12 becomes 6.5. At exactly 10 the zoom is unchanged, and the camera only
        // refocuses.
        if (_touchCamera.CamZoom < ctrlZoomHalf)
        {
          ctrlZoom = _touchCamera.CamZoomMax - diffZoom * 0.15f;
        }
        else if (_touchCamera.CamZoom > ctrlZoomHalf)
        {
          ctrlZoom = _touchCamera.CamZoomMin + diffZoom * 0.15f;
        }
        ctrl.FocusCameraOnTarget(hit.point, ctrlZoom);
      }
    }

    private Transform cameraTransform
    {
      // Cached on the first access.
      get { return _cameraTransform ?? (_cameraTransform = _camera.transform); }
    }
  }
}
