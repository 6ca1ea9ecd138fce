/*
 * Tab that lists alliance halls in an InfiniteScroll. On activation it takes the hall list from
 * the alliance hall manager and takes it again whenever a hall is captured, subscribed for the
 * tab's Lifetime. Every row uses one prefab, and a scroll index maps straight to the list index.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using UnityEngine;

public class AllianceHallListTab : AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.ATab, IContentFiller
{
    #region Variables

    [SerializeField] private InfiniteScroll _infiniteScroll;
    [SerializeField] private AllianceHallListTabItem _itemPrefab;

    private List<AllianceHallEssentialInfo> _allianceHalls = new List<AllianceHallEssentialInfo>();

    #endregion

    protected override void ActivateCore(object data)
    {
        RefreshList();
        Game.State.AllianceHallManager.SubscribeOnAHCaptured(Lifetime, (id) => RefreshList());
    }

    private void RefreshList()
    {
        _allianceHalls = Game.State.AllianceHallManager.AllianceHalls;
        // The refresh makes the scroll query count and rows again from the newly assigned list.
        _infiniteScroll.RefreshContent();
    }

    #region Interface implementation
     
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        // Reuses the recycled row when one is given; otherwise instantiates the prefab.
        obj = obj ?? Instantiate(_itemPrefab.gameObject);
        var item = obj.GetComponent<AllianceHallListTabItem>();
        item.Init(_allianceHalls[index]);

        return obj;
    }

    public int GetItemCount()
    {
        return _allianceHalls.Count;
    }

    public int GetItemType(int index)
    {
        // There is a single row type, so the scroll can recycle any row for any index.
        return 0;
    }

    #endregion
}
