/*
 * Gets or adds an AsyncAudioSource on the AudioSource's game object and hands it the settings, the
 * source and the clip. The clip is set last because assigning it can start playback, which reads
 * both Settings and the AudioSource.
 */
using UnityEngine;

namespace Utils.AsyncAudio
{
    public static class AsyncAudioUtility
    {
        public static void Set(this AudioSource audioSource, AsyncAudioClip asyncAudio, AsuncAudioSettings settings = null)
        {
            SetAudioClip(audioSource, asyncAudio, settings);
        }

        public static void SetAudioClip(AudioSource audioSource, AsyncAudioClip asyncAudio, AsuncAudioSettings settings = null)
        {
            if (audioSource == null)
            {
                return;
            }
            AsyncAudioSource source = audioSource.gameObject.GetComponent<AsyncAudioSource>();
            if (source == null)
            {
                source = audioSource.gameObject.AddComponent<AsyncAudioSource>();
            }
            source.Settings = settings;
            source.AudioSource = audioSource;
            source.AudioClip = asyncAudio;            
        }
    }
}
