// Stand-in for Unity UI's layout components (Unity 5.5/5.6): LayoutElement, LayoutGroup, VerticalLayoutGroup,
// GridLayoutGroup, AspectRatioFitter and CanvasScaler. They hold their settings; no layout pass runs.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Sizes a layout group's child asks for.
    /// </summary>
    public class LayoutElement : UIBehaviour
    {
        [SerializeField]
        private float _preferredWidth = -1f;

        [SerializeField]
        private float _preferredHeight = -1f;

        [SerializeField]
        private float _flexibleWidth = -1f;

        public virtual float preferredWidth
        {
            get { return _preferredWidth; }
            set { _preferredWidth = value; }
        }

        public virtual float preferredHeight
        {
            get { return _preferredHeight; }
            set { _preferredHeight = value; }
        }

        public virtual float flexibleWidth
        {
            get { return _flexibleWidth; }
            set { _flexibleWidth = value; }
        }
    }

    /// <summary>
    /// Base of the components that lay out their children.
    /// </summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField]
        protected RectOffset m_Padding = new RectOffset();

        public RectOffset padding
        {
            get { return m_Padding; }
            set { m_Padding = value; }
        }
    }

    /// <summary>
    /// Lays out its children in a column.
    /// </summary>
    public class VerticalLayoutGroup : LayoutGroup
    {
    }

    /// <summary>
    /// Lays out its children in a grid of cells.
    /// </summary>
    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField]
        protected Vector2 m_CellSize = new Vector2(100, 100);

        [SerializeField]
        protected Vector2 m_Spacing = Vector2.zero;
    }

    /// <summary>
    /// Keeps its rect at an aspect ratio.
    /// </summary>
    public class AspectRatioFitter : UIBehaviour
    {
        /// <summary>
        /// Which side follows the other to keep the ratio.
        /// </summary>
        public enum AspectMode
        {
            None,
            WidthControlsHeight,
            HeightControlsWidth,
            FitInParent
        }

        [SerializeField]
        private AspectMode _aspectMode = AspectMode.None;

        [SerializeField]
        private float _aspectRatio = 1f;

        public AspectMode aspectMode
        {
            get { return _aspectMode; }
            set { _aspectMode = value; }
        }

        public float aspectRatio
        {
            get { return _aspectRatio; }
            set { _aspectRatio = value; }
        }
    }

    /// <summary>
    /// Scales a canvas to the screen.
    /// </summary>
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        [SerializeField]
        private Vector2 _referenceResolution = new Vector2(800, 600);

        [SerializeField]
        private float _scaleFactor = 1f;

        public Vector2 referenceResolution
        {
            get { return _referenceResolution; }
            set { _referenceResolution = value; }
        }

        public float scaleFactor
        {
            get { return _scaleFactor; }
            set { _scaleFactor = value; }
        }
    }
}
