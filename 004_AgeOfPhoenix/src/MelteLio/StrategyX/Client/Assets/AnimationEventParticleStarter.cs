/*
 * Play and Stop forward straight to the particle system assigned in the inspector, and the class
 * keeps no other state.
 */
using UnityEngine;
// class for using in unity animation events
namespace MelteLio.StrategyX.Client.Assets
{
    public class AnimationEventParticleStarter : MonoBehaviour
    {
        [SerializeField]
        private ParticleSystem _particles;

        public void Play()
        {
            _particles.Play();
        }
        
        public void Stop()
        {
            _particles.Stop();
        }
    }
}
