/*
 * Tags the cause of an inventory change: opened chests, finished crafts, fuses and combines,
 * applied cards, arrived marches and convoys, purchases, ladders, campaign quests and surveys.
 * Each member's integer and XML name are set explicitly, so protobuf-net and XmlSerializer read
 * and write those and not the C# identifier. Values run 1 to 13 and 20 to 31; no member takes 0,
 * the enum's default.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "InventoryDeltaKind" )]
	[XmlType( TypeName = "InventoryDeltaKind" )]
	public enum InventoryDeltaKind
	{
		[ProtoEnum( Name = "OtherDelta", Value = 1 )]
		[XmlEnum( "OtherDelta" )]
		OtherDelta = 1,
		[ProtoEnum( Name = "QuestOpenedDelta", Value = 2 )]
		[XmlEnum( "QuestOpenedDelta" )]
		QuestOpenedDelta = 2,
		[ProtoEnum( Name = "DailyChestOpenedDelta", Value = 3 )]
		[XmlEnum( "DailyChestOpenedDelta" )]
		DailyChestOpenedDelta = 3,
		[ProtoEnum( Name = "LokiChestOpenedDelta", Value = 4 )]
		[XmlEnum( "LokiChestOpenedDelta" )]
		LokiChestOpenedDelta = 4,
		[ProtoEnum( Name = "LootChestOpenedDelta", Value = 5 )]
		[XmlEnum( "LootChestOpenedDelta" )]
		LootChestOpenedDelta = 5,
		[ProtoEnum( Name = "CraftFinishedDelta", Value = 6 )]
		[XmlEnum( "CraftFinishedDelta" )]
		CraftFinishedDelta = 6,
		[ProtoEnum( Name = "FuseFinishedDelta", Value = 7 )]
		[XmlEnum( "FuseFinishedDelta" )]
		FuseFinishedDelta = 7,
		[ProtoEnum( Name = "CardAppliedDelta", Value = 8 )]
		[XmlEnum( "CardAppliedDelta" )]
		CardAppliedDelta = 8,
		[ProtoEnum( Name = "MarchArrivedDelta", Value = 9 )]
		[XmlEnum( "MarchArrivedDelta" )]
		MarchArrivedDelta = 9,
		[ProtoEnum( Name = "PurchasedDelta", Value = 10 )]
		[XmlEnum( "PurchasedDelta" )]
		PurchasedDelta = 10,
		[ProtoEnum( Name = "LadderDelta", Value = 11 )]
		[XmlEnum( "LadderDelta" )]
		LadderDelta = 11,
		[ProtoEnum( Name = "ConvoyArrivedDelta", Value = 12 )]
		[XmlEnum( "ConvoyArrivedDelta" )]
		ConvoyArrivedDelta = 12,
		[ProtoEnum( Name = "CombineFinishedDelta", Value = 13 )]
		[XmlEnum( "CombineFinishedDelta" )]
		CombineFinishedDelta = 13,
		/// <summary>
		/// Numbering jumps from 13 to 20, so values 14 through 19 belong to no member; a cast such
		/// as (InventoryDeltaKind)15 yields an unnamed value.
		/// </summary>
		[ProtoEnum( Name = "BoughtForGold", Value = 20 )]
		[XmlEnum( "BoughtForGold" )]
		BoughtForGold = 20,
		[ProtoEnum( Name = "CampaignQuestClaimed", Value = 21 )]
		[XmlEnum( "CampaignQuestClaimed" )]
		CampaignQuestClaimed = 21,
		[ProtoEnum( Name = "SatelliteCheckReward", Value = 22 )]
		[XmlEnum( "SatelliteCheckReward" )]
		SatelliteCheckReward = 22,
		[ProtoEnum( Name = "InventoryDeltaKindReserved4", Value = 23 )]
		[XmlEnum( "InventoryDeltaKindReserved4" )]
		InventoryDeltaKindReserved4 = 23,
		[ProtoEnum( Name = "SurveyFilledDelta", Value = 24 )]
		[XmlEnum( "SurveyFilledDelta" )]
		SurveyFilledDelta = 24,
		[ProtoEnum( Name = "GachaChestApplied", Value = 25 )]
		[XmlEnum( "GachaChestApplied" )]
		GachaChestApplied = 25,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "DQReward", Value = 26 )]
		[XmlEnum( "DQReward" )]
		DQReward = 26,
		/// <summary>
		/// Collecting (27) and opening (28) the daily loot chest are separate kinds, apart from the
		/// general LootChestOpenedDelta (5).
		/// </summary>
		[ProtoEnum( Name = "DailyLootChestCollect", Value = 27 )]
		[XmlEnum( "DailyLootChestCollect" )]
		DailyLootChestCollect = 27,
		[ProtoEnum( Name = "DailyLootChestOpen", Value = 28 )]
		[XmlEnum( "DailyLootChestOpen" )]
		DailyLootChestOpen = 28,
		[ProtoEnum( Name = "IpPurchased", Value = 29 )]
		[XmlEnum( "IpPurchased" )]
		IpPurchased = 29,
		[ProtoEnum( Name = "IrkPurchased", Value = 30 )]
		[XmlEnum( "IrkPurchased" )]
		IrkPurchased = 30,
		/// <summary>
		/// Highest value, 31; a member added after it takes 32 or more unless it fills the gap from
		/// 14 to 19.
		/// </summary>
		[ProtoEnum( Name = "NumQuestLootChestOpen", Value = 31 )]
		[XmlEnum( "NumQuestLootChestOpen" )]
		NumQuestLootChestOpen = 31,
	}
}
