/*
 * Plays its clip on the Unity lifecycle events selected in a flags field, which defaults to
 * OnEnable only.
 */
using System;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class EventAudioItem : AudioItem
    {
        [SerializeField] private Event _event = Event.OnEnable;

        private void Awake()
        {
            if ((_event & Event.Awake) == Event.Awake)
                Play();
        }

        private void OnEnable()
        {
            if ((_event & Event.OnEnable) == Event.OnEnable)
                Play();
        }

        private void OnDisable()
        {
            if ((_event & Event.OnDisable) == Event.OnDisable)
                Play();
        }

        private void OnDestroy()
        {
            if ((_event & Event.OnDestroy) == Event.OnDestroy)
                Play();
        }


        [Flags]
        private enum Event
        {
            /// <summary>
            /// Bits combine: a value of 3 (Awake | OnEnable) plays twice on first activation, since
            /// Awake runs before OnEnable.
            /// </summary>
            None = 0, Awake = 1, OnEnable = 1 << 1, OnDisable = 1 << 2, OnDestroy = 1 << 3
        }
    }
}
