/*
 * Daily reward item widget that fades a canvas group and a ray effect in and out. Init hides both
 * and swaps in a fresh per-widget copy of the rays material, killing the old copy's tweens first,
 * before calling the base Init. Show and Hide tween the alphas, and OnDestroy releases the copy.
 */
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

public class DailyRewardItemWidget : GenericItemWidget
{
    [SerializeField] private CanvasGroup _canvasGroup;
    [SerializeField] private Material _raysMaterial;
    [SerializeField] private MeshRenderer _meshRenderer;

    private Material _raysInstance;

    public void Init(InventoryItem itemId, bool isNegative = false)
    {
        _canvasGroup.alpha = 0;
        if (_raysInstance != null)
        {
            _raysInstance.DOKill();
            Destroy(_raysInstance);
        }
        _raysInstance = Instantiate(_raysMaterial);
        // Setting sharedMaterial to this widget's own copy keeps the fades from altering the
        // _raysMaterial asset.
        _meshRenderer.sharedMaterial = _raysInstance;
        _meshRenderer.sharedMaterial.color = _meshRenderer.sharedMaterial.color.WithAlpha(0);
        base.Init(itemId, isNegative);
    }

    public void Show(float delay = 0)
    {
        _canvasGroup.DOFade(1, 0.2f);
        // The rays reach half opacity over 0.5 s, while the card reaches full opacity over 0.2 s.
        _meshRenderer.sharedMaterial.DOFade(0.5f, 0.5f);
    }

    public void Hide(float delay = 0)
    {
        _canvasGroup.DOFade(0, 0.3f);
        _meshRenderer.sharedMaterial.DOFade(0, 0.15f);
    }

    private void OnDestroy()
    {
        if (_raysInstance != null)
        {
            _raysInstance.DOKill();
            Destroy(_raysInstance);
        }
    }
}
