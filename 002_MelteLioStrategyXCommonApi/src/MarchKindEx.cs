namespace MelteLio.StrategyX.Common.Api
{
  public static class MarchKindEx
  {
    /// <summary>
    /// Casts to int and uses the int overload, so both overloads always agree.
    /// </summary>
    public static bool IsAgressiveMarch(this MarchKind marchKind)
    {
      return IsAgressiveMarch((int)marchKind);
    }

    public static bool IsAgressiveMarch(int marchKind)
    {
      // Values 1 and 5 are compared as raw numbers. Only JoinAttackMarch is named.
      return marchKind == 1 ||
             marchKind == 5 ||
             marchKind == (int) MarchKind.JoinAttackMarch;
    }
  }
}
