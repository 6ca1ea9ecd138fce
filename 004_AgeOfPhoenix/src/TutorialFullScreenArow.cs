/*
 * An arrow shown over the fullscreen button. A click on the arrow runs the callback from Init and
 * then removes the arrow, while a background click removes it without the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialFullScreenArow : MonoBehaviour
{
    private Action _onClickCallback;

    public void Init(Action onClickCallback)
    {
        _onClickCallback = onClickCallback;
    }

    public void OnButtonClick()
    {
        if (_onClickCallback != null)
        {
             _onClickCallback.Invoke();
             // Removal follows the callback, so an arrow without Init ignores arrow clicks and
             // stays until the background is clicked.
             OnBackgroundClick();
        }
    }

    public void OnBackgroundClick()
    {
        Destroy(gameObject);
    }
}
