// Stand-in for UnityEngine.AnimationCurve and Keyframe (Unity 5.5/5.6 engine core): a curve of keys evaluated with
// the engine's Hermite interpolation, clamped at its ends.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A key of a curve: time, value and tangents.
    /// </summary>
    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            inTangent = 0f;
            outTangent = 0f;
        }
    }

    /// <summary>
    /// A value over time, given by keys.
    /// </summary>
    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] _keys;

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            _keys = keys ?? new Keyframe[0];
        }

        public float Evaluate(float time)
        {
            if (_keys.Length == 0)
            {
                return 0f;
            }
            if (time <= _keys[0].time)
            {
                return _keys[0].value;
            }
            for (int i = 1; i < _keys.Length; i++)
            {
                Keyframe k0 = _keys[i - 1];
                Keyframe k1 = _keys[i];
                if (time <= k1.time)
                {
                    float dt = k1.time - k0.time;
                    if (dt <= 0f)
                    {
                        return k1.value;
                    }
                    float t = (time - k0.time) / dt;
                    float t2 = t * t;
                    float t3 = t2 * t;
                    return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * k0.outTangent * dt
                        + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * k1.inTangent * dt;
                }
            }
            return _keys[_keys.Length - 1].value;
        }
    }
}
