/*
 * Plays a window's show and hide animations as coroutines: each fires an Animator trigger, marks
 * the state Processing and waits until OnAnimationComplete sets it back to Idle. Every wait also
 * ends early if the object is inactive in the hierarchy. AnimHide deactivates the object at the
 * end, while AnimShow activates it first and forces full opacity last.
 */
using System.Collections;
using System.Collections.Generic;
using Binding;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts
{
    public class TopWindowsAnim : APropertyBindableBehaviour
    {
        private CanvasGroup _canvasGroup;
        private Animator _anim;
        private TopWindowAnimState _topWindowAnimState;

        private void Awake()
        {
            _canvasGroup = GetComponent<CanvasGroup>();
            _anim = GetComponent<Animator>();
        }
        
        public IEnumerator AnimHide()
        {
            //Выжидаем, если аниматор не инициализирован (сразу после активации ждём его инициализации), даже если мы вышли из пула. 
            yield return new WaitUntil(() => !gameObject.activeInHierarchy || _anim.isInitialized);

            _anim.SetTrigger("Hide");

            _topWindowAnimState = TopWindowAnimState.Processing;

            yield return new WaitUntil(() => !gameObject.activeInHierarchy || _topWindowAnimState == TopWindowAnimState.Idle);

            gameObject.SetActive(false);
        }

        public IEnumerator AnimShow()
        {
            // Activated before the waits so the animator can initialize; if a parent is inactive,
            // both waits pass at once.
            gameObject.SetActive(true);

            //Выжидаем, если аниматор не инициализирован (сразу после активации ждём его инициализации), даже если мы вышли из пула. 
            yield return new WaitUntil(() => !gameObject.activeInHierarchy || _anim.isInitialized);

            _anim.SetTrigger("Show");

            _topWindowAnimState = TopWindowAnimState.Processing;

            yield return new WaitUntil(() => !gameObject.activeInHierarchy || _topWindowAnimState == TopWindowAnimState.Idle);

            // Applied even when the wait ended because the object went inactive.
            _canvasGroup.alpha = 1f;
        }

        private void OnAnimationComplete()
        {
            _topWindowAnimState = TopWindowAnimState.Idle;
        }

        public enum TopWindowAnimState
        {
            Idle,
            Processing
        }
    }
}
