/*
 * Lists push notification kinds by implicit values: Undefined is 0, each later member is one more
 * than the one before, and SatelliteNewEvent ends the list at 27.
 */
namespace MelteLio.StrategyX.Common.PushNotifications
{
    public enum PushNotificationKind
    {
        Undefined = 0,
        DailyQuestCompleted,
        BuildingCompleted,
        GemFused,
        ItemCrafted,
        ResearchFinished,
        TrainingFinished,
        HealingFinished,
        MarchReturned,
        BoosterSoonExpires,
        ShieldDropsInHour,
        ScoutChestReady,
        VipExpired,
        HeroEnergyRecovered,
        AllianceHallShieldOff,
        AllianceHallShieldOn,                
        DailyQuestsRefreshed,
        ComeBackBait,
        TradeConvoyReceived,
        AttackingMarchRegistered,
        /// <summary>
        /// Values follow position, so ShieldDropsIn5Minutes is 20, and inserting a member above
        /// shifts every later value.
        /// </summary>
        ShieldDropsIn5Minutes,
        BuildingUpgraded,
        BeastsTrainingFinished,
        NewsPosted,
        SpecialOfferReady,
        NewMessageReceived,
        RemoteAttackRegistered,
        SatelliteNewEvent,
    }
}
