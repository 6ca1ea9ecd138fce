/*
 * Plays the ParticleSystem on the same GameObject whenever this component is enabled and stops it
 * when disabled, in edit mode as well as play mode.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.SplashScreenScene
{
    [RequireComponent(typeof(ParticleSystem))]
    [ExecuteInEditMode]
    public class ParticleStarter : MonoBehaviour
    {
        private ParticleSystem _particles;

        private void Awake()
        {
            _particles = GetComponent<ParticleSystem>();
        }

        private void OnEnable()
        {
            _particles.Play();
        }

        private void OnDisable()
        {
            _particles.Stop();
        }

    }
}
