/*
 * Holds a serializable reference to one clip in an AudioLibrary, stored as a library, an integer
 * key and a volume, and forwards play, one-shot, looped and stop requests to that library.
 * AudioItem is the plain component wrapper around one such reference. Each call logs an error and
 * returns early when no library is assigned. Any exception from the library is logged rather than
 * rethrown, so callers get null or nothing instead of a failure.
 */
using System;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using JetBrains.Annotations;
using UnityEngine;
using Utils.AsyncAudio;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AudioItem : MonoBehaviour
    {
        [SerializeField] private AudioItemProp _clip;

        public AsyncAudioSource Play() => _clip.Play(this);
    }

    [Serializable]
    public struct AudioItemProp : ISerializationCallbackReceiver
    {
        [SerializeField] private AudioLibrary _library;
        [SerializeField] private int _clip;
        [SerializeField] private float _volume;

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
        }

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            // A struct with no library and key 0 counts as unset, so its volume is raised to 1
            // instead of staying at 0. AudioLibrary reads a volume of exactly 1 as "use the clip's
            // DefaultVolume".
            if (_library == null && _clip == 0)
            {
                _volume = 1;
            }
        }

        /// <summary>
        /// Returns the library's new source, or null on a missing library, an unknown key or an
        /// exception. The component argument is only used as the log context.
        /// </summary>
        public AsyncAudioSource Play([NotNull] MonoBehaviour component)
        {
            if (_library == null)
            {
                Debug.LogError("[AudioItemProp] - _library prop dont set.", component);
                return null;
            }
            // Only Play checks the key up front; the other methods pass the key straight to the
            // library.
            try
            {
                if (!_library.HasClip(_clip))
                {
                    Debug.LogError($"[AudioItemProp] - _library has not clip with key: {_clip}", component);
                    return null;
                }

                return _library.Play(_clip, _volume);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return null;
        }

        public void PlayOneShot([NotNull] MonoBehaviour component)
        {
            if (_library == null)
            {
                Debug.LogError("[AudioItemProp] - _library prop dont set.", component);
                return;
            }
            try
            {
                _library.PlayOneShot(_clip, _volume);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public void Stop([NotNull] MonoBehaviour component, bool useFade = false)
        {
            if (_library == null)
            {
                Debug.LogError("[AudioItemProp] - _library prop dont set.", component);
                return;
            }
            try
            {
                _library.Stop(_clip, useFade);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public void PlayLooped([NotNull] MonoBehaviour component)
        {
            if (_library == null)
            {
                Debug.LogError("[AudioItemProp] - _library prop dont set.", component);
                return;
            }
            try
            {
                _library.PlayLooped(_clip, _volume);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
