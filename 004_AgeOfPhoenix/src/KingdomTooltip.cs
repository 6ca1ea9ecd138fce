/*
 * Shows a kingdom's localized name on the map canvas and moves it every frame to the screen point
 * of its target transform. Init must run first: it stores the target and map and caches the
 * RectTransform, and until then UpdatePosition does nothing.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using Map.View.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A kingdom's name label on the kingdom map canvas, kept over the kingdom's anchor as the camera
/// moves.
/// </summary>
public class KingdomTooltip : MonoBehaviour
{
    [SerializeField]
    private Text _name;

    private Transform _target;
    private KingdomsMapView _map;
    private RectTransform _rectTransform;

    public void Init(Transform target, KingdomInfoCropped info, KingdomsMapView map)
    {
        _target = target;
        _map = map;
        _rectTransform = GetComponent<RectTransform>();
        _name.text = info.KingdomId.GetKingdomLocalizedName();
        gameObject.SetActive(true);
        UpdatePosition();
    }

    private void LateUpdate()
    {
        UpdatePosition();
    }

    private void UpdatePosition()
    {
        // Covers LateUpdate running before Init, and stops the label moving once the target or map
        // is destroyed.
        if (_target == null || _map == null)
            return;

        _rectTransform.anchoredPosition = MapGUICellTooltip.WorldToCanvas(_map.Canvas, _target.position, _map.Camera);
    }
}
