using MelteLio.StrategyX.Common.Api;

/// <summary>
/// Names the sprite shown for a boost kind: the sprite is named after the kind.
/// </summary>
public static class BoostKindImages
{
    public static string GetSpriteName(BoostKind kind)
    {
        return kind.ToString();
    }
}
