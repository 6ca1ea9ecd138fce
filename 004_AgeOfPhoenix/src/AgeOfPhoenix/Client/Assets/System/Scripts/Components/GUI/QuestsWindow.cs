namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// The Quests window, for GetTab.
    /// </summary>
    public static class QuestsWindow
    {
        /// <summary>
        /// Where each tab stands in the Quests window (UIPrefabsConfig); the daily quests live in
        /// QuestsUnionTab.
        /// </summary>
        public enum Tabs
        {
            CampaignTab,
            QuestsTab,
            DailyTab,
        }
    }
}
