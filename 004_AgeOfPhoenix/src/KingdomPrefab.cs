using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

/// <summary>
/// One kingdom on a map tile: registers itself with the map, keeps a name tooltip over its anchor
/// and opens the kingdom's info popup when tapped.
/// </summary>
public class KingdomPrefab : MonoBehaviour
{
    [SerializeField]
    private Transform _anchor;

    private KingdomInfoCropped _info;
    private KingdomTooltip _tooltip;

    public Transform Anchor
    {
        get { return _anchor; }
    }

    public void Init(KingdomInfoCropped info, KingdomsMapView map)
    {
        _info = info;
        gameObject.SetActive(true);
        map.AddKingdomToDictionary(info, this);

        // Pooled tiles are initialised again, so an existing tooltip is reused.
        if (_tooltip == null)
            _tooltip = KingdomsMapTools.CreateTooltip(_anchor, info, map);
        else
            _tooltip.Init(_anchor, info, map);
    }

    public void ShowKingdomInfo()
    {
        Game.UI.Manager.OpenPopup(PopupId.KingdomInfoPopup, _info);
    }

    private void OnDisable()
    {
        if (_tooltip != null)
            _tooltip.gameObject.SetActive(false);
    }
}
