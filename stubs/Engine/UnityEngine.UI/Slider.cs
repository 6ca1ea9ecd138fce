// Stand-in for Unity UI's UnityEngine.UI.Slider (Unity 5.5/5.6). value is clamped to [minValue, maxValue] (and
// rounded with wholeNumbers).

namespace UnityEngine.UI
{
    /// <summary>
    /// A value between a minimum and a maximum.
    /// </summary>
    public class Slider : Selectable
    {
        [SerializeField]
        private RectTransform _fillRect;

        [SerializeField]
        private float _minValue;

        [SerializeField]
        private float _maxValue = 1f;

        [SerializeField]
        private bool _wholeNumbers;

        [SerializeField]
        private float _value;

        public RectTransform fillRect
        {
            get { return _fillRect; }
            set { _fillRect = value; }
        }

        public float minValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                Set(_value);
            }
        }

        public float maxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                Set(_value);
            }
        }

        public bool wholeNumbers
        {
            get { return _wholeNumbers; }
            set
            {
                _wholeNumbers = value;
                Set(_value);
            }
        }

        public float value
        {
            get { return _value; }
            set { Set(value); }
        }

        public float normalizedValue
        {
            get
            {
                if (Mathf.Approximately(_minValue, _maxValue))
                {
                    return 0f;
                }
                return Mathf.InverseLerp(_minValue, _maxValue, value);
            }
            set { this.value = Mathf.Lerp(_minValue, _maxValue, value); }
        }

        /// <summary>
        /// Clamps and rounds as Unity does. Unlike Unity, which also resizes the fill and handle
        /// and fires onValueChanged when the value changes, this stub has no onValueChanged and
        /// only stores the value.
        /// </summary>
        private void Set(float input)
        {
            float newValue = Mathf.Clamp(input, _minValue, _maxValue);
            if (_wholeNumbers)
            {
                newValue = Mathf.Round(newValue);
            }
            _value = newValue;
        }
    }
}
