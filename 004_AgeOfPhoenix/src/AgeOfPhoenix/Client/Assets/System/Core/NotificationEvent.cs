namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// What happened in the game to raise an in-game notification; the notification controller
	/// picks its sound and picture by it.
	/// </summary>
	public enum NotificationEvent
	{
		None,
		LootChestOpened,
		DailyQuestCollected,
		DailyQuestCompleted,
		DailyChestOpened,
		ItemCrafted,
		GemFused,
		MarchArrived,
		MarchDestination,
		MarchReturned,
		Purchased,
		ConvoyArrived,
		PrivateMailReceived,
		Ladder,
		ArmyHealed,
		ArmyResurrected,
		ArmyTrained,
		BuildingBuilded,
		BuildingUpgraded,
		CampaignActCompleted,
		CampaignQuestCompleted,
		CardApplied,
		QuestCompleted,
		ResearchFinished
	}
}
