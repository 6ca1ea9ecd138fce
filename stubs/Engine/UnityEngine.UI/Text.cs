// Stand-in for Unity UI's UnityEngine.UI.Text (Unity 5.5/5.6): holds its string and font settings; nothing is drawn.
namespace UnityEngine.UI
{
    /// <summary>
    /// Shows a string.
    /// </summary>
    public class Text : MaskableGraphic
    {
        [SerializeField]
        private string _text = string.Empty;

        [SerializeField]
        private int _fontSize = 14;

        [SerializeField]
        private float _lineSpacing = 1f;

        private TextGenerator _textCache;

        /// <summary>
        /// Null is stored as an empty string, as in the engine.
        /// </summary>
        public virtual string text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        public int fontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public float lineSpacing
        {
            get { return _lineSpacing; }
            set { _lineSpacing = value; }
        }

        public TextGenerator cachedTextGenerator
        {
            get { return _textCache ?? (_textCache = new TextGenerator()); }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                fontSize = _fontSize,
                lineSpacing = _lineSpacing,
                scaleFactor = 1f,
                generationExtents = extents,
                pivot = rectTransform.pivot,
                richText = true
            };
        }
    }
}
