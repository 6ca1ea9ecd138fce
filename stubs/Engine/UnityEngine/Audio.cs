// Stand-in for UnityEngine.AudioSource and AudioClip (Unity 5.5/5.6 AudioModule): nothing is heard; a source plays
// for its clip's length (or until stopped when it loops), as the engine reports it.
namespace UnityEngine
{
    /// <summary>
    /// A sound asset; a placeholder clip has no length.
    /// </summary>
    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    /// <summary>
    /// Plays a clip; nothing is heard, only the playing state is kept.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        private bool _playing;
        private float _startTime;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        public bool playOnAwake { get; set; } = true;

        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }

        public bool isPlaying
        {
            get { return _playing && clip != null && (loop || Time.time - _startTime < clip.length); }
        }

        public void Play()
        {
            _playing = true;
            _startTime = Time.time;
        }

        public void Stop()
        {
            _playing = false;
        }
    }
}
