/*
 * Turns a resource card into an inventory item of the matching base resource, using the card's
 * Number as the amount. Card kinds that are not handled give false and a null item.
 */
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  public static class CardValueExtractor
  {
    public static bool TryGetItemFromCard(ItemId cardId, [CanBeNull]out InventoryItem resultingItem)
    {
      ItemId itemId;
      switch (cardId.Kind)
      {
        case ItemKind.CardFood:
          itemId = ItemIds.Food;
          break;
        case ItemKind.CardStone:
          itemId = ItemIds.Stone;
          break;
        case ItemKind.CardIron:
          itemId = ItemIds.Iron;
          break;
        case ItemKind.CardWood:
          itemId = ItemIds.Wood;
          break;
        case ItemKind.CardSilver:
          itemId = ItemIds.Silver;
          break;
        case ItemKind.CardGold:
          itemId = ItemIds.Gold;
          break;
        case ItemKind.CardHeroEnergy:
          itemId = ItemIds.Energy;
          break;
        case ItemKind.CardXP:
          itemId = ItemIds.XP;
          break;
        default:
          resultingItem = null;
          return false;
      }

      // The amount comes from the card id's Number, not from a value looked up in game data.
      resultingItem = new InventoryItem(itemId.Str, cardId.Number);
      return true;
    }
  }
}
