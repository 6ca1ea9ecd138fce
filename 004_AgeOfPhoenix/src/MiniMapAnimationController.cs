/*
 * Hides a canvas group on Init and OnClose, and fades it in over 0.4 seconds after a 0.2-second
 * delay in OnImageLoaded. DOKill keeps the fade and the reset from overlapping.
 */
using DG.Tweening;
using UnityEngine;

public class MiniMapAnimationController: MonoBehaviour
{
    [SerializeField]
    private CanvasGroup _canvasGroup;

    public void Init()
    {
        _canvasGroup.alpha = 0;
    }

    public void OnImageLoaded()
    {
        _canvasGroup.DOKill();
        _canvasGroup.DOFade(1f, 0.4f).SetEase(Ease.InOutQuint).SetDelay(0.2f);
    }

    public void OnClose()
    {
        _canvasGroup.DOKill();
        _canvasGroup.alpha = 0;
    }
}
