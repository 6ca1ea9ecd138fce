// Stand-in for Unity UI's UnityEngine.UI.Graphic, MaskableGraphic and VertexHelper (Unity 5.5/5.6). Nothing is
// drawn: a graphic holds its colour and material, and the dirty calls and fades change nothing visible.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Base of the UI elements that draw: colour, material, raycast target.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        private Material _material;

        [SerializeField]
        private Color _color = Color.white;

        [SerializeField]
        private bool _raycastTarget = true;

        private static readonly Material _defaultGraphicMaterial = new Material((Shader)null) { name = "Default UI Material" };

        private RectTransform _rectTransform;

        public virtual Color color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// A graphic with no material of its own draws with the default one, as in the engine.
        /// </summary>
        public virtual Material material
        {
            get { return _material != null ? _material : _defaultGraphicMaterial; }
            set { _material = value; }
        }

        public virtual bool raycastTarget
        {
            get { return _raycastTarget; }
            set { _raycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return _rectTransform ?? (_rectTransform = GetComponent<RectTransform>()); }
        }

        public virtual void SetAllDirty()
        {
            SetMaterialDirty();
        }

        public virtual void SetMaterialDirty()
        {
        }

        /// <summary>
        /// In the engine this fades the rendered alpha, not color; with nothing rendered it has no effect.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }

    /// <summary>
    /// A graphic that a Mask can clip.
    /// </summary>
    public abstract class MaskableGraphic : Graphic
    {
    }

    /// <summary>
    /// Collects the vertices a graphic builds for its mesh; no mesh is built here.
    /// </summary>
    public class VertexHelper
    {
        public void Clear()
        {
        }
    }
}
