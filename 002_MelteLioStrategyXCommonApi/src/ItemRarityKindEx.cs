/*
 * Maps an item rarity to the matching alliance-quest action type and returns null for any rarity
 * without a case here. Unusual maps to the Uncommon action and Usual to the Common one.
 */
using System;

namespace MelteLio.StrategyX.Common.Api
{
  public static class ItemRarityKindEx
  {
    public static AllianceActionType? Convert(ItemRarityKind rarity)
    {
      switch(rarity)
      {
        case ItemRarityKind.Epic:
          return AllianceActionType.AllianceQuestEpic;
        case ItemRarityKind.Rare:
          return AllianceActionType.AllianceQuestRare;
        case ItemRarityKind.Legendary:
          return AllianceActionType.AllianceQuestLegendary;
        case ItemRarityKind.Simple:
          return AllianceActionType.AllianceQuestSimple;
        case ItemRarityKind.Unusual:
          return AllianceActionType.AllianceQuestUncommon;
        case ItemRarityKind.Usual:
          return AllianceActionType.AllianceQuestCommon;
        default:
          return null;
      }
    }
  }
}
