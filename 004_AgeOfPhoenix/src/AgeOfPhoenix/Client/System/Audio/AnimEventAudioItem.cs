/*
 * Plays, loops or stops audio entries chosen by a string label, so animation events and other
 * callers can refer to clips by name. Each method scans the serialized name-to-clip array, acts on
 * the first matching entry through its AudioItemProp, and does nothing when no name matches.
 */
using System;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AnimEventAudioItem : MonoBehaviour
    {
        [SerializeField] private ClipByName[] _clips;

        public void PlayOneShot(string songName)
        {
            foreach (var item in _clips)
            {
                if (item.Name != songName)
                    continue;
                // Passing this component gives AudioItemProp an object to attach its error logs
                // to.
                item.Clip.PlayOneShot(this);
                return;
            }
        }

        public void PlaySong(string songName)
        {
            foreach (var item in _clips)
            {
                if (item.Name != songName)
                    continue;
                item.Clip.Play(this);
                return;
            }
        }

        public void PlayLooped(string songName)
        {
            foreach (var item in _clips)
            {
                if (item.Name != songName)
                    continue;
                // The null-conditional handles the null that Play returns when the library or key
                // is missing.
                item.Clip.Play(this)?.SetLoop(true);
                return;
            }
        }

        public void StopSong(string songName)
        {
            foreach (var item in _clips)
            {
                if (item.Name != songName)
                    continue;
                item.Clip.Stop(this, true);
                return;
            }
        }

        [Serializable]
        private struct ClipByName
        {
            public string Name;
            public AudioItemProp Clip;
        }
    }
}
