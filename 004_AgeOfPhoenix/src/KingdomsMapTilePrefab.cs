/*
 * Drives one map tile. It holds a fixed set of kingdom slot objects and a landscape material whose
 * "_C0", "_C1", ... vectors carry one per-slot flag in w. Init assigns the tile's kingdoms to
 * slots in order, sets each flag and hides slots without a kingdom, and an empty tile hides every
 * slot. _material is only set through SetMaterial, which KingdomsMapPool calls when it creates a
 * tile, so that call must come before Init.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class KingdomsMapTilePrefab : MonoBehaviour
{
    [SerializeField] 
    private MeshRenderer _borders;
    [SerializeField]
    private MeshRenderer _landscape;

    [SerializeField] 
    private KingdomPrefab[] _kingdoms = new KingdomPrefab[0];

    public List<KingdomPrefab> Kingdoms
    {
        // Builds a new list on each read; changing it does not change the slot array.
        get { return _kingdoms.ToList(); }
    }

    private Material _material;

    private KingdomTileInfo _info;

    void Start()
    {

    }

    public Material GetMaterial()
    {
        return _landscape.material;
    }

    public void SetMaterial(Material mat)
    {
        _material = mat;
        _landscape.material = mat;
    }

    public void Init(KingdomTileInfo info, KingdomsMapView map)
    {
        _info = info;

        // A tile with no slots keeps its info but leaves the material and slots untouched.
        if (_kingdoms.Length == 0)
            return;

        if (_info.IsEmpty)
        {
            for (var i = 0; i < _kingdoms.Length; i++)
            {
                // The flag is cleared for every slot index, including null slots, before the slot
                // is hidden.
                var mat = _material.GetVector("_C" + i);
                mat.w = 0;
                _material.SetVector("_C" + i, mat);

                var kingdom = _kingdoms[i];
                if (kingdom == null)
                    continue;

                kingdom.gameObject.SetActive(false);
            }
        }
        else
        {
            for (var i = 0; i < _kingdoms.Length; i++)
            {
                // Slot i shows the tile's i-th kingdom; slots beyond the tile's kingdom count are
                // hidden and get w = 0.
                if (i < _info.KingdomsList.Count)
                {
                    _kingdoms[i].Init(_info.KingdomsList[i], map);
                    var mat = _material.GetVector("_C"+i);
                    // w is 1 only when the average top influence is at least 100000000; for
                    // example, 99999999 gives 0.
                    mat.w = _info.KingdomsList[i].Stats.AverageTopInfluence >= 100000000 ? 1 : 0;
                    _material.SetVector("_C" + i, mat);
                }
                else
                {
                    if (_kingdoms[i] == null)
                        continue;

                    _kingdoms[i].gameObject.SetActive(false);
                    var mat = _material.GetVector("_C" + i);
                    mat.w = 0;
                    _material.SetVector("_C" + i, mat);
                }
            }
        }
    }
}
