/*
 * Lists watchtower bonus tiers each time the tab activates. PrepareList builds eleven tier entries
 * from the highest watchtower level in the city. The container is then cleared, and the inherited
 * FillItems creates one row per entry, calling OnItemFilled to pass each row its tier's data.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Watchtower_DetailInfoTab : AnItemsTab
{
    [SerializeField]
    private Watchtower_DetailInfoTabItem _itemPrefab;

    private List<WatchtowerBonus> _list = new List<WatchtowerBonus>();

    protected override void ActivateCore(object data)
    {
        FillItems();
        RebindAll();
    }

    private void FillItems()
    {
        PrepareList();

        ClearContainer(_itemsContainer);

        FillItems(_itemsContainer, _itemPrefab, _list, OnItemFilled);
    }

    private void OnItemFilled(Watchtower_DetailInfoTabItem item, WatchtowerBonus bonus)
    {
        item.Initialize(bonus.isReached, bonus.levels, bonus.localeId);
    }

    private void PrepareList()
    {
        _list = new List<WatchtowerBonus>();
        var currentLevel = Game.State.City.GetMaxLevelBuildingByType(BuildingType.WatchTower).Level;

        for (int i = 1; i <= 21; i += 2)
        {
            // Tiers are 1-2 through 19-20 plus a lone 21. A tier counts as reached once the
            // current level reaches its first level, so level 3 reaches 1-2 and 3-4. The locale
            // key ends with the tier's first level, e.g. WatchtowerBonusDescription5.
            _list.Add(new WatchtowerBonus { isReached = i <= currentLevel || i + 1 <= currentLevel, levels = i + (i == 21 ? string.Empty : "-" + (i + 1)), localeId = "WatchtowerBonusDescription" + i });
        }
    }

    private class WatchtowerBonus
    {
        public bool isReached;
        public string levels;
        public string localeId;
    }
}
