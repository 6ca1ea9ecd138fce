/*
 * Maps boost kinds to sprite names through a list held in an asset.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class EnumToImageMap : ScriptableObject
{
    [System.Serializable]
    public class EnumImage
    {
        public string ImageName;
        public BoostKind Kind;
    }

    public List<EnumImage> images;

    public string GetSpriteName(BoostKind kind)
    {
        // The search is linear: the first entry with the kind wins, and null is returned when none
        // matches.
        foreach (var i in images)
        {
            if (i.Kind == kind)
                return i.ImageName;
        }
        return null;
    }
}
