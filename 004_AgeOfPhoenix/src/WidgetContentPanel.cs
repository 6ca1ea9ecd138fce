/*
 * Fills the container with one generic item widget per slot of a loot container descriptor,
 * initialising each widget with its slot.
 */
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class WidgetContentPanel : AnItemsPanel
{
     [SerializeField]
     GenericItemWidget _item;

     public void Init(LootContainerDescriptor loot)
     {
         RefillItems<GenericItemWidget, SlotItem>(_itemsContainer, _item, loot.Slots, (line, item) =>
         {
             line.Init(item);
         });
     }
}
