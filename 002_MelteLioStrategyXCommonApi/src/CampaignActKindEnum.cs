/*
 * Gives campaign act kinds fixed numbers 1 through 36 without gaps, with matching protobuf-net and
 * XmlSerializer names. The members use two naming styles: values 1 to 22 carry an A_ prefix and
 * values 23 to 36 have none. The prefix is part of each serialized name, so adding or dropping it
 * changes the data format just as renumbering would.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name=@"CampaignActKindEnum")]
    [XmlType(TypeName = "CampaignActKindEnum")]
    public enum CampaignActKindEnum
    {
        
        /// <summary>
        /// With no member at 0, a field of this type left at its default names no member and cannot
        /// be written by XmlSerializer.
        /// </summary>
        [ProtoEnum(Name=@"A_CompleteQuests", Value=1)]
        [XmlEnum("A_CompleteQuests")]
        A_CompleteQuests = 1,
        
        [ProtoEnum(Name=@"A_HaveArmy", Value=2)]
        [XmlEnum("A_HaveArmy")]
        A_HaveArmy = 2,
        
        [ProtoEnum(Name=@"A_MonsterHpDamaged", Value=3)]
        [XmlEnum("A_MonsterHpDamaged")]
        A_MonsterHpDamaged = 3,
        
        /// <summary>
        /// A_DestroyNpcVillage (4) and A_DestroyDynamicNpcVillage (14) are distinct values; the
        /// word Dynamic is part of the serialized name, so each text reads back only to its own
        /// member.
        /// </summary>
        [ProtoEnum(Name=@"A_DestroyNpcVillage", Value=4)]
        [XmlEnum("A_DestroyNpcVillage")]
        A_DestroyNpcVillage = 4,
        
        [ProtoEnum(Name=@"A_FarmAny", Value=5)]
        [XmlEnum("A_FarmAny")]
        A_FarmAny = 5,
        
        [ProtoEnum(Name=@"A_FastQuest", Value=6)]
        [XmlEnum("A_FastQuest")]
        A_FastQuest = 6,
        
        [ProtoEnum(Name=@"A_HelpNpc", Value=7)]
        [XmlEnum("A_HelpNpc")]
        A_HelpNpc = 7,
        
        [ProtoEnum(Name=@"A_KillTroll", Value=8)]
        [XmlEnum("A_KillTroll")]
        A_KillTroll = 8,
        
        [ProtoEnum(Name=@"A_FarmTrollSpot", Value=9)]
        [XmlEnum("A_FarmTrollSpot")]
        A_FarmTrollSpot = 9,
        
        [ProtoEnum(Name=@"A_HaveBuilding", Value=10)]
        [XmlEnum("A_HaveBuilding")]
        A_HaveBuilding = 10,
        
        [ProtoEnum(Name=@"A_DoResearch", Value=11)]
        [XmlEnum("A_DoResearch")]
        A_DoResearch = 11,
        
        [ProtoEnum(Name=@"A_FarmTutorialDeposit", Value=12)]
        [XmlEnum("A_FarmTutorialDeposit")]
        A_FarmTutorialDeposit = 12,
        
        [ProtoEnum(Name=@"A_KillSpecificMonster", Value=13)]
        [XmlEnum("A_KillSpecificMonster")]
        A_KillSpecificMonster = 13,
        
        [ProtoEnum(Name=@"A_DestroyDynamicNpcVillage", Value=14)]
        [XmlEnum("A_DestroyDynamicNpcVillage")]
        A_DestroyDynamicNpcVillage = 14,
        
        [ProtoEnum(Name=@"A_CollectRssInBattle", Value=15)]
        [XmlEnum("A_CollectRssInBattle")]
        A_CollectRssInBattle = 15,
        
        [ProtoEnum(Name=@"A_CaptureSatellites", Value=16)]
        [XmlEnum("A_CaptureSatellites")]
        A_CaptureSatellites = 16,
        
        [ProtoEnum(Name=@"A_WithUniques", Value=17)]
        [XmlEnum("A_WithUniques")]
        A_WithUniques = 17,
        
        /// <summary>
        /// A_KillSpecificMonster (13) and A_KillSpecificMonsters (18) differ only by the final s;
        /// mixing them up changes both the stored number and the serialized name.
        /// </summary>
        [ProtoEnum(Name=@"A_KillSpecificMonsters", Value=18)]
        [XmlEnum("A_KillSpecificMonsters")]
        A_KillSpecificMonsters = 18,
        
        [ProtoEnum(Name=@"A_SendResources", Value=19)]
        [XmlEnum("A_SendResources")]
        A_SendResources = 19,
        
        [ProtoEnum(Name=@"A_FarmPassiveNpcRuins", Value=20)]
        [XmlEnum("A_FarmPassiveNpcRuins")]
        A_FarmPassiveNpcRuins = 20,
        
        [ProtoEnum(Name=@"A_DefeatSharedNpcCity", Value=21)]
        [XmlEnum("A_DefeatSharedNpcCity")]
        A_DefeatSharedNpcCity = 21,
        
        [ProtoEnum(Name=@"A_HelpNpcCitadel", Value=22)]
        [XmlEnum("A_HelpNpcCitadel")]
        A_HelpNpcCitadel = 22,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name=@"ShakeBuildingForResource", Value=23)]
        [XmlEnum("ShakeBuildingForResource")]
        ShakeBuildingForResource = 23,
        [ProtoEnum(Name=@"ActClaimLoot", Value=24)]
        [XmlEnum("ActClaimLoot")]
        ActClaimLoot = 24,
        /// <summary>
        /// The KingdomAct members do not form one block: 25 and 26 come here, while 32 to 36 follow
        /// after five unprefixed members, so grouping them by prefix does not match their order by
        /// value.
        /// </summary>
        [ProtoEnum(Name=@"KingdomActTookCampaignLocation", Value=25)]
        [XmlEnum("KingdomActTookCampaignLocation")]
        KingdomActTookCampaignLocation = 25,
        [ProtoEnum(Name=@"KingdomActInvadersDestroyed", Value=26)]
        [XmlEnum("KingdomActInvadersDestroyed")]
        KingdomActInvadersDestroyed = 26,
        [ProtoEnum(Name=@"AttackFieldOrTownHall", Value=27)]
        [XmlEnum("AttackFieldOrTownHall")]
        AttackFieldOrTownHall = 27,
        [ProtoEnum(Name=@"DefendFieldOrTownHall", Value=28)]
        [XmlEnum("DefendFieldOrTownHall")]
        DefendFieldOrTownHall = 28,
        [ProtoEnum(Name=@"AnswerSomething", Value=29)]
        [XmlEnum("AnswerSomething")]
        AnswerSomething = 29,
        /// <summary>
        /// CampaignRating (30) and CampaignPowerRating (31) are separate members whose names share
        /// a prefix; XmlSerializer matches the whole XmlEnum text, so each reads back only to
        /// itself.
        /// </summary>
        [ProtoEnum(Name=@"CampaignRating", Value=30)]
        [XmlEnum("CampaignRating")]
        CampaignRating = 30,
        [ProtoEnum(Name=@"CampaignPowerRating", Value=31)]
        [XmlEnum("CampaignPowerRating")]
        CampaignPowerRating = 31,
        [ProtoEnum(Name=@"KingdomActWatchtower", Value=32)]
        [XmlEnum("KingdomActWatchtower")]
        KingdomActWatchtower = 32,
        [ProtoEnum(Name=@"KingdomActDragonExpert", Value=33)]
        [XmlEnum("KingdomActDragonExpert")]
        KingdomActDragonExpert = 33,
        [ProtoEnum(Name=@"KingdomActBuildingMaster", Value=34)]
        [XmlEnum("KingdomActBuildingMaster")]
        KingdomActBuildingMaster = 34,
        [ProtoEnum(Name=@"KingdomActTreasureMap", Value=35)]
        [XmlEnum("KingdomActTreasureMap")]
        KingdomActTreasureMap = 35,
        /// <summary>
        /// KingdomActDragonTame is the highest value at 36; a new member takes 37 so that existing
        /// numbers and names stay unchanged in stored data.
        /// </summary>
        [ProtoEnum(Name=@"KingdomActDragonTame", Value=36)]
        [XmlEnum("KingdomActDragonTame")]
        KingdomActDragonTame = 36,

    }
}
