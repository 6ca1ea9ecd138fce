namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// The alliance shop pages: the shop bought from with loyalty points, the store that fills
    /// it with prestige points, and the items the player holds.
    /// </summary>
    public enum AllianceShopKind
    {
        Shop,
        Store,
        Inventory
    }
}
