namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// The HeroHouseWide window, for GetTab.
    /// </summary>
    public static class HeroHouseWindowWide
    {
        /// <summary>
        /// Where each tab stands in the HeroHouseWide window (UIPrefabsConfig); the hero's
        /// equipment is on the doll tab.
        /// </summary>
        public enum Tabs
        {
            GeneralInfoTab,
            EquipmentTab,
        }
    }
}
