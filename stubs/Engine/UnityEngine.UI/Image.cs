// Stand-in for Unity UI's UnityEngine.UI.Image and RawImage (Unity 5.5/5.6): they hold what they show.
namespace UnityEngine.UI
{
    /// <summary>
    /// Shows a sprite.
    /// </summary>
    public class Image : MaskableGraphic, ICanvasRaycastFilter
    {
        [SerializeField]
        private Sprite _sprite;

        public Sprite sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }

        /// <summary>
        /// With no alpha test, the whole rect takes raycasts.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            return true;
        }
    }

    /// <summary>
    /// Shows a texture.
    /// </summary>
    public class RawImage : MaskableGraphic
    {
        [SerializeField]
        private Texture _texture;

        public Texture texture
        {
            get { return _texture; }
            set { _texture = value; }
        }
    }
}
