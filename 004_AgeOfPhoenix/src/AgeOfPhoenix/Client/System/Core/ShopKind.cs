namespace AgeOfPhoenix.Client.System.Core
{
    /// <summary>
    /// Which shop PurchaseShopItemsTab shows. The number is the shop's entry in ShopItemDescriptor.Shop
    /// (the item store is shop 8, as ItemStoreTab filters "8_n").
    /// </summary>
    public enum ShopKind
    {
        Bank,
        Resources,
        TimeBoosts,
        Boosts,
        Xp,
        Energy,
        VipPoints,
        VipTime,
        ItemStore,
        GemCutter,
        Landmarks,
    }
}
