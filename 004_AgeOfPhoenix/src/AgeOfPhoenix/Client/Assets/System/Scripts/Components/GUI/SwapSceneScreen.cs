/*
 * Acts as an Animator-driven curtain for scene swaps. FadeIn and FadeOut each store a completion
 * action, and OnAnimationFinished takes it and runs it once. _swapSceneState records the last
 * phase that completed. A repeat request for that same phase therefore calls its callback at once,
 * and the callback also stays stored for the next finish.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	[RequireComponent(typeof(Animator))]
	public class SwapSceneScreen : MonoBehaviour
	{
		Animator _animator;
		CanvasScaler _scaler;

		/// <summary>
		/// Holds the pending completion for the most recent FadeIn or FadeOut; a later call
		/// replaces it.
		/// </summary>
		Action _animationFinished;

		/// <summary>
		/// Runs after every finished animation, after the stored completion.
		/// </summary>
		public static Action CustomOnAnimationFinished;

		private void Awake()
		{
			_animator = GetComponent<Animator>();
			_scaler = GetComponent<CanvasScaler>();
		}

		/// <summary>
		/// Starts as none, so the first fade in either direction waits for OnAnimationFinished
		/// before its callback runs.
		/// </summary>
		SwapSceneState _swapSceneState;
		private enum SwapSceneState
		{
			none,
			closed,
			opened
		}

		/// <summary>
		/// FadeIn sets no trigger itself; it only activates the object.
		/// </summary>
		public void FadeIn(Action doneCallback)
		{
			_animationFinished = () =>
			 {
				 _animator.SetTrigger("Idle");
				 if (doneCallback != null)
					 doneCallback();
				 _swapSceneState = SwapSceneState.closed;
			 };

			gameObject.SetActive(true);
			if (_swapSceneState == SwapSceneState.closed)
			{
				if (doneCallback != null)
					doneCallback();
			}
		}

		public void FadeOut(Action doneCallback = null)
		{
			_animationFinished =
				() =>
				{
					gameObject.SetActive(false);
					if (doneCallback != null)
						doneCallback();
					_swapSceneState = SwapSceneState.opened;
				};
			if (_animator != null)
				_animator.SetTrigger("Open");
			if (_swapSceneState == SwapSceneState.opened)
			{
				if (doneCallback != null)
					doneCallback();
			}
		}

		public void OnAnimationFinished()
		{
			// The field is cleared before the callback runs, so a callback that starts a new fade
			// keeps the completion it stores.
			var callback = _animationFinished;
			_animationFinished = null;

			if (callback != null)
				callback();

			if (CustomOnAnimationFinished != null)
				CustomOnAnimationFinished();
		}
	}
}
