namespace Utils.AsyncAudio
{
    /// <summary>
    /// How an AsyncAudioSource plays its clip: volume, looping, fading in and out, pitch.
    /// </summary>
    public class AsuncAudioSettings
    {
        public AsuncAudioSettings(float volume, bool loop, bool useFadeIn, bool useFadeOut, float pitch)
        {
            Volume = volume;
            Loop = loop;
            UseFadeIn = useFadeIn;
            UseFadeOut = useFadeOut;
            Pitch = pitch;
        }

        public float Volume { get; set; }
        public bool Loop { get; set; }
        public bool UseFadeIn { get; set; }
        public bool UseFadeOut { get; set; }
        public float Pitch { get; set; }
    }
}
