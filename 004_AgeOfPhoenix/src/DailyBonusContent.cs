/*
 * Lists loot items as reward widgets. Show only displays the popup. ShowReward clears the
 * container and, when the LootAck carries a result, adds one initialized, bound item widget per
 * loot item, then rebinds the popup.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class DailyBonusContent : PopupContent
{
    [SerializeField]
    private Transform _itemsContent;

    [SerializeField]
    private GenericItemWidget _itemPrefab;

    
    [Bindable]
    string DailyonusText { get; set; }

    protected override void Show(object data)
    {
        base.Show(data);
    }

    void ShowReward(LootAck result)
    {
    
       ClearContent();

       // A null result leaves the container empty after clearing.
       if (result.Result == null)
        return ;

        foreach (var item in result.Result.Items)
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
            // Deactivated before Destroy, which only takes effect at the end of the frame, so
            // cleared rows vanish immediately.
            item.gameObject.SetActive(false);
            Destroy(item.gameObject);
        }
    }
}
