/*
 * Lists one row per VIP level, from 1 up to the configured maximum, each time the tab activates,
 * and empties the rows on close. FillVipLevels clears old rows before creating new ones, so
 * repeated activations don't stack duplicates.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class VipStatus_BonusesTab : AnItemsTab
{
    [SerializeField]
    private VipStatus_BonusesTabLevelItem _itemPrefab;

    protected override void ActivateCore(object data)
    {
        ResetScrollPosition(true);
        FillVipLevels();
    }

    private void FillVipLevels()
    {
        ClearContainer(_itemsContainer);

        var maxVipLevel = (int)Game.Data.GetMaxVipLevel();

        // A maximum level of zero creates no rows.
        for (var i = 1; i <= maxVipLevel; i++)
        {
            var currVipLevelDescriptor = Game.Data.GetVipDescriptorByLevel((uint)i);
            var item = Instantiate(_itemPrefab);
            item.transform.SetParent(_itemsContainer, false);
            item.VipLevel = currVipLevelDescriptor;
            item.gameObject.SetActive(true);
        }
    }

    protected override void OnClose()
    {
        ClearContainer(_itemsContainer);
    }
}
