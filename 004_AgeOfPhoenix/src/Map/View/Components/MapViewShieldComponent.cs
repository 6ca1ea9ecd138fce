/*
 * Plays appear and disappear animations by setting Animator triggers from a coroutine. The
 * Animator comes from the serialized field, or from the same object in Awake when that field is
 * empty. Each request stops any pending coroutine, so only the latest trigger is applied. The
 * coroutine waits at the end of each frame until the Animator is initialized. It then clears all
 * three triggers before setting the requested one, so an older trigger cannot fire afterwards.
 * Requests are ignored while the component is disabled.
 */
using System.Collections;
using UnityEngine;

namespace Map.View.Components
{
    public class MapViewShieldComponent : MonoBehaviour
    {
        public const string AppearTrigger = "Appear";
        public const string DisappearTrigger = "Disappear";
        public const string IdleTrigger = "Idle";
        
        [SerializeField] private Animator _animator;
        
        private Coroutine _coroutine;

        private void Awake()
        {
            if (_animator == null)
            {
                _animator = GetComponent<Animator>();
            }
        }

        public void Disappear()
        {
            if (_animator != null && enabled)
            {
                RunTrigger(DisappearTrigger);
            }
        }

        public void Appear()
        {
            if (_animator != null && enabled)
            {
                RunTrigger(AppearTrigger);
            }
        }

        private void RunTrigger(string trigger)
        {
            if (_animator != null && enabled)
            {
                if (_coroutine != null)
                {
                    StopCoroutine(_coroutine);
                    _coroutine = null;
                }

                _coroutine = StartCoroutine(SetTrigger(trigger));
            }
        }

        private IEnumerator SetTrigger(string trigger)
        {
            if (_animator == null) yield break;

            while (!_animator.isInitialized)
            {
                yield return new WaitForEndOfFrame();
            }

            _animator.ResetTrigger(DisappearTrigger);
            _animator.ResetTrigger(IdleTrigger);
            _animator.ResetTrigger(AppearTrigger);
            _animator.SetTrigger(trigger);
        }
    }
}
