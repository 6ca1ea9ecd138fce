namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// The ItemsStore window, for GetTab.
    /// </summary>
    public static class ItemsStoreWindow
    {
        /// <summary>
        /// Where each tab stands in the ItemsStore window (UIPrefabsConfig).
        /// </summary>
        public enum Tabs
        {
            Items,
        }
    }
}
