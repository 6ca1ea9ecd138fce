/*
 * Sends the position of a linked MaskInvertRect, relative to this image, to the "Unlit/MaskInvert"
 * shader, and lets raycasts through wherever that rect lies. Each Update measures both rects in
 * world space, turns the linked rect into fractions of this image, and pushes texture, tint and
 * that vector into a lazily created material. The material is then reassigned and dirtied. Without
 * an enabled link, a zero vector and no texture are sent.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof (RectTransform))]
[RequireComponent(typeof (CanvasRenderer))]
[ExecuteInEditMode]
public class MaskInvert : Image {    

  [SerializeField]
  private MaskInvertRect _maskRectTransform;

  [SerializeField]
  private Color _color;

  private Material _maskMaterial;
  private RectTransform _rectTransform;

  //mask
  private float _Aw;
  private float _Ah;
  private float _Ax1;
  private float _Ax2;
  private float _Ay1;
  private float _Ay2;

  //target
  private float _Bw;
  private float _Bh;
  private float _Bx1;
  private float _Bx2;
  private float _By1;
  private float _By2;

  private Vector4 _vector;

  private static class ShaderParams{public const string Mask = "_MainTex";
    public const string Color = "_Color";
    public const string Vector = "_Vector";}

  protected Material MaskMaterial {get {return _maskMaterial ?? (_maskMaterial = new Material(Shader.Find("Unlit/MaskInvert")));}}

  protected RectTransform RectTransform {get {return _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());}}

  public MaskInvertRect MaskRectTransform {get {return _maskRectTransform;}set {_maskRectTransform = value;}}

  /// <summary>
  /// Hides Graphic.color. The tint also goes straight to the material, though Update resends _color
  /// every frame anyway.
  /// </summary>
  public Color color {get {return _color;}set {_color = value;MaskMaterial.SetColor(ShaderParams.Color, _color);}}

  public void Update() {
    if (_maskRectTransform != null) {
      var rect = _maskRectTransform.RectTransform;

      var corners1 = new Vector3[4];
      RectTransform.GetWorldCorners(corners1);

      // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so [2]-[0] gives the
      // width on x and [1]-[3] gives the height on y.
      _Aw = (corners1[2] - corners1[0]).x;
      _Ah = (corners1[1] - corners1[3]).y;

      // Edges treat the transform position as the centre of the rect.
      _Ax1 = RectTransform.position.x - _Aw/2;
      _Ax2 = RectTransform.position.x + _Aw/2;
      _Ay1 = RectTransform.position.y - _Ah/2;
      _Ay2 = RectTransform.position.y + _Ah/2;

      var corners2 = new Vector3[4];
      rect.GetWorldCorners(corners2);

      _Bw = (corners2[2] - corners2[0]).x;
      _Bh = (corners2[1] - corners2[3]).y;
      _Bx1 = rect.position.x - _Bw/2;
      _Bx2 = rect.position.x + _Bw/2;
      _By1 = rect.position.y - _Bh/2;
      _By2 = rect.position.y + _Bh/2;

      if (_maskRectTransform.enabled) {
        //vector
        _vector.Set((_Bx1 - _Ax1)/_Aw, (_By1 - _Ay1)/_Ah, (_Bx2 - _Ax1)/_Aw, (_By2 - _Ay1)/_Ah);

        // A texture named UnityWhite is sent as null, the same as having no texture.
        if (_maskRectTransform && _maskRectTransform.Texture && _maskRectTransform.Texture.name != "UnityWhite"){
          SetParams(_maskRectTransform.Texture, _color, _vector);
        } else {
          SetParams(null, _color, _vector);
        }
      } else {
        SetParams(null, _color, Vector4.zero);
      }
    } else {
      SetParams(null, _color, Vector4.zero);
    }
    // Reassigning and dirtying each frame makes the graphic rebuild with the new shader values.
    material = MaskMaterial;
    SetMaterialDirty();
  }

  protected override void OnDestroy() {
    base.OnDestroy();
    if (_maskMaterial != null) {
      if (Application.isPlaying) {
        // Destroy is not allowed outside play mode, so edit mode (ExecuteInEditMode) needs
        // DestroyImmediate.
        Destroy(_maskMaterial);
      } else {
        DestroyImmediate(_maskMaterial);
      }
      _maskMaterial = null;
    }
  }

  protected void SetParams(Texture texture, Color color, Vector4 vector) {
    MaskMaterial.SetTexture(ShaderParams.Mask, texture);
    MaskMaterial.SetColor(ShaderParams.Color, color);
    MaskMaterial.SetVector(ShaderParams.Vector, vector);
  }

  /// <summary>
  /// Returns false, letting the event fall through, only when this image and its link are active
  /// and the point lies inside the linked rect. Otherwise the whole image catches it.
  /// </summary>
  public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera){
    return !isActiveAndEnabled || _maskRectTransform == null || !_maskRectTransform.isActiveAndEnabled || !RectTransformUtility.RectangleContainsScreenPoint(_maskRectTransform.RectTransform, sp, eventCamera);
  }
}
