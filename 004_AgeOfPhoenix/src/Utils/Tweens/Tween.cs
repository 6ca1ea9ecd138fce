using System;

namespace Utils.Tweens
{
    /// <summary>
    /// A number going from one value to another over a time, advanced by the caller and shaped by
    /// an easing function of the elapsed share (0 to 1).
    /// </summary>
    public class Tween
    {
        private float _from;
        private float _to;
        private float _duration;
        private Func<float, float> _ease;
        private float _time;

        public Tween(float from, float to, float duration, Func<float, float> ease)
        {
            Reset(from, to, duration, ease);
        }

        public float Value { get; private set; }

        public bool IsComplete
        {
            get { return _time >= _duration; }
        }

        /// <summary>
        /// Starts over from the first value; a duration of zero is complete at once.
        /// </summary>
        public void Reset(float from, float to, float duration, Func<float, float> ease)
        {
            _from = from;
            _to = to;
            _duration = duration;
            _ease = ease;
            _time = 0f;
            Value = duration > 0f ? from : to;
        }

        public void AdvanceTime(float deltaTime)
        {
            _time = Math.Min(_time + deltaTime, _duration);
            float share = _duration > 0f ? _time / _duration : 1f;
            Value = _from + (_to - _from) * _ease(share);
        }
    }
}
