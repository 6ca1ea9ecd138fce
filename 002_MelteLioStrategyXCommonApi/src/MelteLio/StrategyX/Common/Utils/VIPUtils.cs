/*
 * Reads the extra daily quest count that a VIP level grants for a given quest kind.
 */
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Utils
{
  public static class VIPUtils
  {
    public static int GetAdditionalQuestsNumber([CanBeNull] this VipLevelDescriptor self, DailyQuestKind questKind)
    {
      BoostKind boostKind;
      switch (questKind)
      {
        case DailyQuestKind.UserQuest:
          boostKind = BoostKind.ExtraQuestsValue;
          break;
        case DailyQuestKind.AllianceQuest:
          boostKind = BoostKind.ClanExtraQuestsValue;
          break;
        // Any quest kind other than user and alliance quests uses the VIP extra quests boost.
        default:
          boostKind = BoostKind.VipExtraQuestsValue;
          break;
      }

      // Both a null descriptor and a missing boost lead to a result of 0.
      var value = self?.Boosts.Find(x => x.Kind == boostKind);
      if (value == null)
      {
        return 0;
      }

      return (int)value.Value;
    }
  }
}
