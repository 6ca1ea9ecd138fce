/*
 * Turns pointer input over an invisible UI graphic into city camera control. One pointer pans the
 * CityViewport, two pointers pinch-zoom it, and the scroll wheel zooms around the cursor. A press
 * that never drags, and that is released over the same 2D collider it started on, is forwarded as
 * a click to that collider's IPointerClickHandler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  [RequireComponent(typeof(CanvasRenderer))]
  public class CityDragPanel : Graphic, IDragHandler, IPointerDownHandler, IScrollHandler, IPointerUpHandler
  {
    [SerializeField] private CityViewport _viewport;
    [SerializeField] private bool populateMesh;

    private Collider2D _pressObject;
    /// <summary>
    /// Pointers currently held down, in press order; the first two set the pinch distance.
    /// </summary>
    private readonly List<PointerEventData> _pointers = new List<PointerEventData>(5);

    private float _initialPointersDistance;
    private float _initialViewportSize;

    protected override void OnPopulateMesh(VertexHelper vh)
    {
      // Draws nothing unless populateMesh is set, yet the graphic can still catch raycasts for
      // drag and click.
      vh.Clear();
      if (populateMesh)
      {
        base.OnPopulateMesh(vh);
      }
    }

    public void SetViewPort(CityViewport viewport)
    {
      _viewport = viewport;
    }

    public void ResetInput()
    {
      _pointers.Clear();
    }

    public void OnDrag(PointerEventData eventData)
    {
      // Any drag cancels the pending click.
      _pressObject = null;
      var delta = eventData.delta;
      if (_pointers.Count > 1)
      {
        var dist = (_pointers[0].position - _pointers[1].position).magnitude;
        // Zoom follows the change in finger spread: if the start distance was 200 px and it is now
        // 400 px, scale is 2 and Size halves (the viewport clamps it).
        var scale = dist / _initialPointersDistance;
        _viewport.Size = _initialViewportSize / scale;
        delta /= 2;
      }

      // Turns the pixel delta into a fraction of the screen. For example, 100 px on a 1000 px wide
      // screen is 0.1, which becomes 2 world units when the viewport Width is 20.
      var normalizedPosition = eventData.pressEventCamera.ScreenToViewportPoint(delta);

      var vHeight = _viewport.Height;
      var vWidth = _viewport.Width;
      var position = new Vector3(normalizedPosition.x * vWidth, normalizedPosition.y * vHeight);
      // Subtracted so that the city follows the finger.
      _viewport.Position -= position;
    }

    public void OnScroll(PointerEventData eventData)
    {
      // Negated so that a positive scroll makes Size smaller, which zooms in.
      _viewport.ChangeSizeWithAnchor(-eventData.scrollDelta.y, eventData);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
      _pointers.Add(eventData);
      if (_pointers.Count > 1)
      {
        // A second finger turns the gesture into a pinch, so no click is sent on release.
        _pressObject = null;
        _initialPointersDistance = (_pointers[0].position - _pointers[1].position).magnitude;
        _initialViewportSize = _viewport.Size;
      }
      else
      {
        _pressObject = _viewport.Raycast(eventData);
      }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
      _pointers.Remove(eventData);

      // A click is sent only when the release is over the same collider that was hit on press.
      if (_pressObject == null || _viewport.Raycast(eventData) != _pressObject)
      {
        return;
      }

      var handler = _pressObject.gameObject.GetComponent<IPointerClickHandler>();
      if (handler != null)
      {
        handler.OnPointerClick(eventData);
      }
    }
  }
}
