// Stand-in for UnityEngine.Audio.AudioMixer and AudioMixerGroup (Unity 5.5/5.6 AudioModule): a mixer keeps the
// exposed parameters scripts set.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    /// <summary>
    /// A mixer asset: exposed float parameters by name.
    /// </summary>
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> _parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            _parameters[name] = value;
            return true;
        }

        /// <summary>
        /// The parameter's value; an unset parameter reads 0 dB, a mixer's default level.
        /// </summary>
        public bool GetFloat(string name, out float value)
        {
            if (!_parameters.TryGetValue(name, out value))
            {
                value = 0f;
            }
            return true;
        }
    }

    /// <summary>
    /// A group of a mixer that sources play into.
    /// </summary>
    public class AudioMixerGroup : Object
    {
    }
}
