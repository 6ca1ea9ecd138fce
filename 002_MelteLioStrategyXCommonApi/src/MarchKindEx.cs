/*
 * Army, spy and join-attack marches count as aggressive; the int overload tests a raw stored kind,
 * and any other value is not aggressive.
 */
namespace MelteLio.StrategyX.Common.Api
{
  public static class MarchKindEx
  {
    public static bool IsAgressiveMarch(this MarchKind marchKind)
    {
      return IsAgressiveMarch((int)marchKind);
    }

    public static bool IsAgressiveMarch(int marchKind)
    {
      return marchKind == (int) MarchKind.ArmyMarch ||
             marchKind == (int) MarchKind.SpyMarch ||
             marchKind == (int) MarchKind.JoinAttackMarch;
    }
  }
}
