/*
 * Sizes the segments of a rarity distribution bar. Each LayoutElement in _rarityArray stands for
 * one ItemRarityKind, with array index i matching enum value i + 1. Its flexible width is set in
 * proportion to that rarity's chance, so the layout divides the bar to match.
 */
using Binding;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RarityProgressBarWidget : APropertyBindableBehaviour
{
    [SerializeField]
    private UnityEngine.UI.LayoutElement[] _rarityArray;

    public void Init(Dictionary<ItemRarityKind, double> rarityChances)
    {
        // Null input shows every segment with zero flexible width.
        if (rarityChances == null)
        {
            _rarityArray.ToList().ForEach(elemnt =>
            {
                elemnt.gameObject.SetActive(true);
                elemnt.flexibleWidth = 0;
            });
            return;
        }
        for (var rarityCounter = 1; rarityCounter < _rarityArray.Length + 1; rarityCounter++)
        {
            if (rarityChances.ContainsKey((ItemRarityKind)rarityCounter))
            {
                double rarityChance; 
                rarityChances.TryGetValue((ItemRarityKind)rarityCounter, out rarityChance);
                if (rarityChance != 0)
                {
                    _rarityArray[rarityCounter - 1].gameObject.SetActive(true);
                    // The chance is scaled to a percentage, so 0.25 becomes width 25. Segments
                    // whose chance is zero or absent are hidden.
                    _rarityArray[rarityCounter - 1].flexibleWidth = (float)rarityChance * 100;
                }
                else
                    _rarityArray[rarityCounter - 1].gameObject.SetActive(false);
			}
            else
                _rarityArray[rarityCounter - 1].gameObject.SetActive(false);
        }
    }
}
