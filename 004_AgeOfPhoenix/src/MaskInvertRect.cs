/*
 * Marks a RectTransform as the cut-out for MaskInvert and supplies its optional texture. Disabling
 * it also clears enabled, so reactivating its object leaves it disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof (RectTransform))]

public class MaskInvertRect : UIBehaviour {
  [SerializeField]
  private Texture _texture;
  private RectTransform _rectTransform;

  public Texture Texture {get {return _texture;}set {_texture = value;}}

  public RectTransform RectTransform {get {return _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());}}

  protected override void OnDisable() {
    enabled = false;
  }
}
