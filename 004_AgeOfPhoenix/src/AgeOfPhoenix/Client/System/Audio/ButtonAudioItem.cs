/*
 * Plays a UI click sound at a configured pitch, either on pointer down or on a full click
 * depending on _playOnPress, so each press plays once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Utils.AsyncAudio;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class ButtonAudioItem : AudioItem, IPointerClickHandler, IPointerDownHandler
    {
        [SerializeField] private bool _playOnPress = true;
        [SerializeField] private float _pitch = 1;
        
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!_playOnPress)
            {
                var source = Play();
                // Play returns null when the library or key is missing, so pitch is only set on a
                // real source.
                if (source != null)
                    source.SetPitch(_pitch);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (_playOnPress)
            {
                var source = Play();
                if(source != null)
                    source.SetPitch(_pitch);
            }
        }
    }
}
