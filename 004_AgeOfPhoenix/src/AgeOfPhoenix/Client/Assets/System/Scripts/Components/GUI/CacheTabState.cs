namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// What the gem cache tab shows: the cache info, or gems to insert into an item.
    /// </summary>
    public enum CacheTabState
    {
        Info,
        InsertingGem,
    }
}
