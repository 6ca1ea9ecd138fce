namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// The group an item is listed under; each name plus the prefix "ItemCategory_" names its icon.
    /// </summary>
    public enum ItemCategory
    {
        Resources,
        TimeBooster,
        VIPItem,
        HeroItem,
        ArmyBoosters,
        Equipment,
        Gem,
        Material,
        Shield,
        ResBooster,
        Unit,
        Other,
    }
}
