/*
 * Plays its configured clip once when the component awakens.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AutoStartAudioItem : AudioItem
    {
        private void Awake()
        {
            Play();
        }
    }
}
