/*
 * Shows the items of a custom prize chest and claims the chest when closed. Show keeps the data
 * only when it is a UserCustomPrizesList, then shows the popup and builds one item widget per
 * content item of the first prize. ClosePopup sends the claim for that first prize's Uid, forgets
 * the list and closes.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class CustomPrizeContent : PopupContent
{
    [SerializeField]
    private Transform _itemsContent;

    [SerializeField]
    private GenericItemWidget _itemPrefab;

    UserCustomPrizesList prizes;

    protected override void Show(object data)
    {
        // Data of another type keeps the previously stored list; after ClosePopup that list is
        // null, so the popup shows an empty container.
        if(data is UserCustomPrizesList)
        {
            prizes = data as UserCustomPrizesList;
        }

        base.Show(data);
        ShowReward();
        RebindAll();
    }

    void ShowReward()
    {
       ClearContent();

       if (prizes == null)
        return ;

        foreach (var item in prizes.Prizes[0].Contents.Items)
        {
            var itemWidget = Instantiate(_itemPrefab);
            itemWidget.transform.SetParent(_itemsContent, false);
            itemWidget.Init(item, false);
            itemWidget.MakeBindReadyAndRebindAll();

            itemWidget.gameObject.SetActive(true);
        }

        RebindAll();
    }

    private void ClearContent()
    {
        foreach (Transform item in _itemsContent)
        {
            // Deactivated first because Destroy only takes effect at the end of the frame, so old
            // rows disappear at once.
            item.gameObject.SetActive(false);
            Destroy(item.gameObject);
        }
    }

    public void ClosePopup()
    {
        if (prizes != null)
            Rpc.ClaimCustomPrizeChest(prizes.Prizes[0].Uid);
        prizes = null;
        CloseSelf();
    }
}
