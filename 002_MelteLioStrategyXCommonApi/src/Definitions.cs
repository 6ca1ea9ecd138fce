/*
 * Declares alliance, naming and bank-bundle enumerations, each tagged for two serializers at once.
 * Each type carries a protobuf-net ProtoContract and an XmlSerializer XmlType attribute, and each
 * member carries a matching ProtoEnum and XmlEnum pair. The binary form is written from the
 * integer Value and the XML form from the quoted name. The types hold no state and call nothing,
 * so their whole contract is that these numbers and names stay equal to those in data already
 * written.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using ProtoBuf;
	using System.Xml.Serialization;

		/// <summary>
		/// Ladder members follow value = (ladder - 1) * 3 + stage for ladders 1 to 6 and stages 1
		/// to 3. For example, ladder 4 stage 2 gives 3 * 3 + 2 = 11, which is
		/// AllianceLadder4Stage2. The ladder block fills 1 to 18, so the quest tiers continue at 19
		/// to 24 and Cheat takes 25.
		/// </summary>
		[ProtoContract(Name=@"AllianceActionType")]
		[XmlType(TypeName=@"AllianceActionType")]
		public enum AllianceActionType
		{
				
			/// <summary>
			/// Zero is what an unset field of this type holds, so a default AllianceActionType
			/// reads as HelpClansman.
			/// </summary>
			[ProtoEnum(Name=@"HelpClansman", Value=0)]
			[XmlEnum(@"HelpClansman")]
			HelpClansman = 0,
				
			[ProtoEnum(Name=@"AllianceLadder1Stage1", Value=1)]
			[XmlEnum(@"AllianceLadder1Stage1")]
			AllianceLadder1Stage1 = 1,
				
			[ProtoEnum(Name=@"AllianceLadder1Stage2", Value=2)]
			[XmlEnum(@"AllianceLadder1Stage2")]
			AllianceLadder1Stage2 = 2,
				
			[ProtoEnum(Name=@"AllianceLadder1Stage3", Value=3)]
			[XmlEnum(@"AllianceLadder1Stage3")]
			AllianceLadder1Stage3 = 3,
				
			[ProtoEnum(Name=@"AllianceLadder2Stage1", Value=4)]
			[XmlEnum(@"AllianceLadder2Stage1")]
			AllianceLadder2Stage1 = 4,
				
			[ProtoEnum(Name=@"AllianceLadder2Stage2", Value=5)]
			[XmlEnum(@"AllianceLadder2Stage2")]
			AllianceLadder2Stage2 = 5,
				
			[ProtoEnum(Name=@"AllianceLadder2Stage3", Value=6)]
			[XmlEnum(@"AllianceLadder2Stage3")]
			AllianceLadder2Stage3 = 6,
				
			[ProtoEnum(Name=@"AllianceLadder3Stage1", Value=7)]
			[XmlEnum(@"AllianceLadder3Stage1")]
			AllianceLadder3Stage1 = 7,
				
			[ProtoEnum(Name=@"AllianceLadder3Stage2", Value=8)]
			[XmlEnum(@"AllianceLadder3Stage2")]
			AllianceLadder3Stage2 = 8,
				
			[ProtoEnum(Name=@"AllianceLadder3Stage3", Value=9)]
			[XmlEnum(@"AllianceLadder3Stage3")]
			AllianceLadder3Stage3 = 9,
				
			[ProtoEnum(Name=@"AllianceLadder4Stage1", Value=10)]
			[XmlEnum(@"AllianceLadder4Stage1")]
			AllianceLadder4Stage1 = 10,
				
			[ProtoEnum(Name=@"AllianceLadder4Stage2", Value=11)]
			[XmlEnum(@"AllianceLadder4Stage2")]
			AllianceLadder4Stage2 = 11,
				
			[ProtoEnum(Name=@"AllianceLadder4Stage3", Value=12)]
			[XmlEnum(@"AllianceLadder4Stage3")]
			AllianceLadder4Stage3 = 12,
				
			[ProtoEnum(Name=@"AllianceLadder5Stage1", Value=13)]
			[XmlEnum(@"AllianceLadder5Stage1")]
			AllianceLadder5Stage1 = 13,
				
			[ProtoEnum(Name=@"AllianceLadder5Stage2", Value=14)]
			[XmlEnum(@"AllianceLadder5Stage2")]
			AllianceLadder5Stage2 = 14,
				
			[ProtoEnum(Name=@"AllianceLadder5Stage3", Value=15)]
			[XmlEnum(@"AllianceLadder5Stage3")]
			AllianceLadder5Stage3 = 15,
				
			[ProtoEnum(Name=@"AllianceLadder6Stage1", Value=16)]
			[XmlEnum(@"AllianceLadder6Stage1")]
			AllianceLadder6Stage1 = 16,
				
			[ProtoEnum(Name=@"AllianceLadder6Stage2", Value=17)]
			[XmlEnum(@"AllianceLadder6Stage2")]
			AllianceLadder6Stage2 = 17,
				
			[ProtoEnum(Name=@"AllianceLadder6Stage3", Value=18)]
			[XmlEnum(@"AllianceLadder6Stage3")]
			AllianceLadder6Stage3 = 18,
				
			/// <summary>
			/// Values 19 to 25 are taken by the quest tiers and Cheat, so a further ladder stage
			/// needs a number above 25 rather than 19.
			/// </summary>
			[ProtoEnum(Name=@"AllianceQuestSimple", Value=19)]
			[XmlEnum(@"AllianceQuestSimple")]
			AllianceQuestSimple = 19,
				
			[ProtoEnum(Name=@"AllianceQuestCommon", Value=20)]
			[XmlEnum(@"AllianceQuestCommon")]
			AllianceQuestCommon = 20,
				
			[ProtoEnum(Name=@"AllianceQuestUncommon", Value=21)]
			[XmlEnum(@"AllianceQuestUncommon")]
			AllianceQuestUncommon = 21,
				
			[ProtoEnum(Name=@"AllianceQuestRare", Value=22)]
			[XmlEnum(@"AllianceQuestRare")]
			AllianceQuestRare = 22,
				
			[ProtoEnum(Name=@"AllianceQuestEpic", Value=23)]
			[XmlEnum(@"AllianceQuestEpic")]
			AllianceQuestEpic = 23,
				
			[ProtoEnum(Name=@"AllianceQuestLegendary", Value=24)]
			[XmlEnum(@"AllianceQuestLegendary")]
			AllianceQuestLegendary = 24,
				
			[ProtoEnum(Name=@"Cheat", Value=25)]
			[XmlEnum(@"Cheat")]
			Cheat = 25,
		}
	
		/// <summary>
		/// Closed is 0, so a field of this type that was never set means Closed rather than Open.
		/// </summary>
		[ProtoContract(Name=@"AllianceAdmissionType")]
		[XmlType(TypeName=@"AllianceAdmissionType")]
		public enum AllianceAdmissionType
		{
				
			[ProtoEnum(Name=@"Closed", Value=0)]
			[XmlEnum(@"Closed")]
			Closed = 0,
				
			[ProtoEnum(Name=@"Open", Value=1)]
			[XmlEnum(@"Open")]
			Open = 1,
		}
	
		/// <summary>
		/// UknownBonusKind, spelled as it stands in both serialized names, is 0 and so is what an
		/// unset bonus kind reads as. The four other kinds take 1 to 4.
		/// </summary>
		[ProtoContract(Name=@"AllianceHallBonusKind")]
		[XmlType(TypeName=@"AllianceHallBonusKind")]
		public enum AllianceHallBonusKind
		{
				
			[ProtoEnum(Name=@"UknownBonusKind", Value=0)]
			[XmlEnum(@"UknownBonusKind")]
			UknownBonusKind = 0,
				
			[ProtoEnum(Name=@"TroopsTrainingBonusKind", Value=1)]
			[XmlEnum(@"TroopsTrainingBonusKind")]
			TroopsTrainingBonusKind = 1,
				
			[ProtoEnum(Name=@"BuildingBonusKind", Value=2)]
			[XmlEnum(@"BuildingBonusKind")]
			BuildingBonusKind = 2,
				
			[ProtoEnum(Name=@"ResearchBonusKind", Value=3)]
			[XmlEnum(@"ResearchBonusKind")]
			ResearchBonusKind = 3,
				
			[ProtoEnum(Name=@"MiningSpeedBonusKind", Value=4)]
			[XmlEnum(@"MiningSpeedBonusKind")]
			MiningSpeedBonusKind = 4,
		}
	
		/// <summary>
		/// No member has the value 0, so default(AllianceHallState) matches neither ShieldsUp (1)
		/// nor ShieldsDown (2) and has no XmlEnum name to be written as; a value of this type has
		/// to be set explicitly.
		/// </summary>
		[ProtoContract(Name=@"AllianceHallState")]
		[XmlType(TypeName=@"AllianceHallState")]
		public enum AllianceHallState
		{
				
			[ProtoEnum(Name=@"ShieldsUp", Value=1)]
			[XmlEnum(@"ShieldsUp")]
			ShieldsUp = 1,
				
			[ProtoEnum(Name=@"ShieldsDown", Value=2)]
			[XmlEnum(@"ShieldsDown")]
			ShieldsDown = 2,
		}
	
		/// <summary>
		/// Not marked [Flags] and numbered 0 to 22 in sequence, so members can't be combined as a
		/// mask: KickMember | AcceptSubmissionRequest is 1 | 2 = 3, which is
		/// DeclineSubmissionRequest. A set of allowed actions has to be held as a collection of
		/// these values, not a bitwise OR.
		/// </summary>
		[ProtoContract(Name=@"AllianceManagementActionType")]
		[XmlType(TypeName=@"AllianceManagementActionType")]
		public enum AllianceManagementActionType
		{
				
			/// <summary>
			/// Zero is the default, so an unset action reads as NothingAllowed.
			/// </summary>
			[ProtoEnum(Name=@"NothingAllowed", Value=0)]
			[XmlEnum(@"NothingAllowed")]
			NothingAllowed = 0,
				
			[ProtoEnum(Name=@"KickMember", Value=1)]
			[XmlEnum(@"KickMember")]
			KickMember = 1,
				
			[ProtoEnum(Name=@"AcceptSubmissionRequest", Value=2)]
			[XmlEnum(@"AcceptSubmissionRequest")]
			AcceptSubmissionRequest = 2,
				
			[ProtoEnum(Name=@"DeclineSubmissionRequest", Value=3)]
			[XmlEnum(@"DeclineSubmissionRequest")]
			DeclineSubmissionRequest = 3,
				
			[ProtoEnum(Name=@"ChangeAdmissionType", Value=4)]
			[XmlEnum(@"ChangeAdmissionType")]
			ChangeAdmissionType = 4,
				
			[ProtoEnum(Name=@"ViewSubmissionRequests", Value=5)]
			[XmlEnum(@"ViewSubmissionRequests")]
			ViewSubmissionRequests = 5,
				
			[ProtoEnum(Name=@"DeleteWallMessage", Value=6)]
			[XmlEnum(@"DeleteWallMessage")]
			DeleteWallMessage = 6,
				
			[ProtoEnum(Name=@"InviteNewUser", Value=7)]
			[XmlEnum(@"InviteNewUser")]
			InviteNewUser = 7,
				
			[ProtoEnum(Name=@"RecallInvite", Value=8)]
			[XmlEnum(@"RecallInvite")]
			RecallInvite = 8,
				
			[ProtoEnum(Name=@"ChangeAllianceDescriptionAction", Value=9)]
			[XmlEnum(@"ChangeAllianceDescriptionAction")]
			ChangeAllianceDescriptionAction = 9,
				
			[ProtoEnum(Name=@"ChangeAllianceBannerAction", Value=10)]
			[XmlEnum(@"ChangeAllianceBannerAction")]
			ChangeAllianceBannerAction = 10,
				
			[ProtoEnum(Name=@"ChangeAllianceNameAction", Value=11)]
			[XmlEnum(@"ChangeAllianceNameAction")]
			ChangeAllianceNameAction = 11,
				
			[ProtoEnum(Name=@"DisbandAllianceAction", Value=12)]
			[XmlEnum(@"DisbandAllianceAction")]
			DisbandAllianceAction = 12,
				
			[ProtoEnum(Name=@"SendAllianceMessageToAllMembers", Value=13)]
			[XmlEnum(@"SendAllianceMessageToAllMembers")]
			SendAllianceMessageToAllMembers = 13,
				
			[ProtoEnum(Name=@"InitiateJointAttackAction", Value=14)]
			[XmlEnum(@"InitiateJointAttackAction")]
			InitiateJointAttackAction = 14,
				
			[ProtoEnum(Name=@"SetAHTaxAction", Value=15)]
			[XmlEnum(@"SetAHTaxAction")]
			SetAHTaxAction = 15,
				
			[ProtoEnum(Name=@"SendAHResourcesAction", Value=16)]
			[XmlEnum(@"SendAHResourcesAction")]
			SendAHResourcesAction = 16,
				
			[ProtoEnum(Name=@"ViewAHResources", Value=17)]
			[XmlEnum(@"ViewAHResources")]
			ViewAHResources = 17,
				
			[ProtoEnum(Name=@"ViewAHConvoysAction", Value=18)]
			[XmlEnum(@"ViewAHConvoysAction")]
			ViewAHConvoysAction = 18,
				
			[ProtoEnum(Name=@"ChangeAHRole", Value=19)]
			[XmlEnum(@"ChangeAHRole")]
			ChangeAHRole = 19,
				
			[ProtoEnum(Name=@"JoinJointAttackAction", Value=20)]
			[XmlEnum(@"JoinJointAttackAction")]
			JoinJointAttackAction = 20,
				
			[ProtoEnum(Name=@"ManageAllianceShop", Value=21)]
			[XmlEnum(@"ManageAllianceShop")]
			ManageAllianceShop = 21,
				
			/// <summary>
			/// Highest value, 22. The serialized names come from the attribute strings, so renaming
			/// the C# identifier without changing them leaves the XML text as ShowAlliancePresige.
			/// </summary>
			[ProtoEnum(Name=@"ShowAlliancePresige", Value=22)]
			[XmlEnum(@"ShowAlliancePresige")]
			ShowAlliancePresige = 22,
		}
	
		/// <summary>
		/// Declared from Chief down, the numbers fall with rank: Chief 7, General 6, Ensign 5,
		/// Warrior 4, Rookie 3, then NotAMember 2 and UndefinedRank 1. A numeric test such as rank
		/// &gt;= Warrior therefore holds for Warrior, Ensign, General and Chief only. No member is
		/// 0, so a default value of this type matches none of them.
		/// </summary>
		[ProtoContract(Name=@"AllianceMemberRank")]
		[XmlType(TypeName=@"AllianceMemberRank")]
		public enum AllianceMemberRank
		{
				
			[ProtoEnum(Name=@"Chief", Value=7)]
			[XmlEnum(@"Chief")]
			Chief = 7,
				
			[ProtoEnum(Name=@"General", Value=6)]
			[XmlEnum(@"General")]
			General = 6,
				
			[ProtoEnum(Name=@"Ensign", Value=5)]
			[XmlEnum(@"Ensign")]
			Ensign = 5,
				
			[ProtoEnum(Name=@"Warrior", Value=4)]
			[XmlEnum(@"Warrior")]
			Warrior = 4,
				
			[ProtoEnum(Name=@"Rookie", Value=3)]
			[XmlEnum(@"Rookie")]
			Rookie = 3,
				
			/// <summary>
			/// NotAMember and UndefinedRank sit below Rookie, so they fail any numeric comparison
			/// against Rookie or a higher rank.
			/// </summary>
			[ProtoEnum(Name=@"NotAMember", Value=2)]
			[XmlEnum(@"NotAMember")]
			NotAMember = 2,
				
			[ProtoEnum(Name=@"UndefinedRank", Value=1)]
			[XmlEnum(@"UndefinedRank")]
			UndefinedRank = 1,
		}
	
		/// <summary>
		/// UndefinedRole (0, the default) and NoRole (5) are distinct values, so a test for one
		/// doesn't match the other.
		/// </summary>
		[ProtoContract(Name=@"AllianceMemberRole")]
		[XmlType(TypeName=@"AllianceMemberRole")]
		public enum AllianceMemberRole
		{
				
			[ProtoEnum(Name=@"UndefinedRole", Value=0)]
			[XmlEnum(@"UndefinedRole")]
			UndefinedRole = 0,
				
			[ProtoEnum(Name=@"TreasurerRole", Value=1)]
			[XmlEnum(@"TreasurerRole")]
			TreasurerRole = 1,
				
			[ProtoEnum(Name=@"RecruiterRole", Value=2)]
			[XmlEnum(@"RecruiterRole")]
			RecruiterRole = 2,
				
			[ProtoEnum(Name=@"WarmongerRole", Value=3)]
			[XmlEnum(@"WarmongerRole")]
			WarmongerRole = 3,
				
			[ProtoEnum(Name=@"PunishedRole", Value=4)]
			[XmlEnum(@"PunishedRole")]
			PunishedRole = 4,
				
			[ProtoEnum(Name=@"NoRole", Value=5)]
			[XmlEnum(@"NoRole")]
			NoRole = 5,
				
			[ProtoEnum(Name=@"ChiefRole", Value=6)]
			[XmlEnum(@"ChiefRole")]
			ChiefRole = 6,
		}
	
		/// <summary>
		/// Numbered from 1, so 0, the default of this type, is none of UserJoined, UserLeft or
		/// UserExpelled.
		/// </summary>
		[ProtoContract(Name=@"AllianceMembershipChangeKind")]
		[XmlType(TypeName=@"AllianceMembershipChangeKind")]
		public enum AllianceMembershipChangeKind
		{
				
			[ProtoEnum(Name=@"UserJoined", Value=1)]
			[XmlEnum(@"UserJoined")]
			UserJoined = 1,
				
			[ProtoEnum(Name=@"UserLeft", Value=2)]
			[XmlEnum(@"UserLeft")]
			UserLeft = 2,
				
			[ProtoEnum(Name=@"UserExpelled", Value=3)]
			[XmlEnum(@"UserExpelled")]
			UserExpelled = 3,
		}
	
		/// <summary>
		/// Also starts at 1, so an unset value 0 names no target among hero, city and player.
		/// </summary>
		[ProtoContract(Name=@"ApplyNameChangesTo")]
		[XmlType(TypeName=@"ApplyNameChangesTo")]
		public enum ApplyNameChangesTo
		{
				
			[ProtoEnum(Name=@"ToHero", Value=1)]
			[XmlEnum(@"ToHero")]
			ToHero = 1,
				
			[ProtoEnum(Name=@"ToCity", Value=2)]
			[XmlEnum(@"ToCity")]
			ToCity = 2,
				
			[ProtoEnum(Name=@"ToPlayer", Value=3)]
			[XmlEnum(@"ToPlayer")]
			ToPlayer = 3,
		}
	
		/// <summary>
		/// Shares the numbers 0 to 4 with BankBundleType_Obsolete kind for kind, from Undefined
		/// through General, and adds BoosterBundle 5 and GoldBundle 6. Casting an obsolete value by
		/// number therefore gives the matching kind here.
		/// </summary>
		[ProtoContract(Name=@"BankBundleType2")]
		[XmlType(TypeName=@"BankBundleType2")]
		public enum BankBundleType2
		{
				
			[ProtoEnum(Name=@"UndefinedBundleType", Value=0)]
			[XmlEnum(@"UndefinedBundleType")]
			UndefinedBundleType = 0,
				
			[ProtoEnum(Name=@"MilitaryBundle", Value=1)]
			[XmlEnum(@"MilitaryBundle")]
			MilitaryBundle = 1,
				
			[ProtoEnum(Name=@"CraftBundle", Value=2)]
			[XmlEnum(@"CraftBundle")]
			CraftBundle = 2,
				
			[ProtoEnum(Name=@"EconomyBundle", Value=3)]
			[XmlEnum(@"EconomyBundle")]
			EconomyBundle = 3,
				
			[ProtoEnum(Name=@"GeneralBundle", Value=4)]
			[XmlEnum(@"GeneralBundle")]
			GeneralBundle = 4,
				
			/// <summary>
			/// Values 5 and 6 have no counterpart in BankBundleType_Obsolete, so casting them to
			/// that type gives unnamed values.
			/// </summary>
			[ProtoEnum(Name=@"BoosterBundle", Value=5)]
			[XmlEnum(@"BoosterBundle")]
			BoosterBundle = 5,
				
			[ProtoEnum(Name=@"GoldBundle", Value=6)]
			[XmlEnum(@"GoldBundle")]
			GoldBundle = 6,
		}
	
		/// <summary>
		/// Its serialized names carry the _Obsolete suffix, so XML written with this type differs
		/// from XML written with BankBundleType2 even where the numbers match. Protobuf output,
		/// which is written from the numbers, is the same for 0 to 4.
		/// </summary>
		[ProtoContract(Name=@"BankBundleType_Obsolete")]
		[XmlType(TypeName=@"BankBundleType_Obsolete")]
		public enum BankBundleType_Obsolete
		{
				
			[ProtoEnum(Name=@"UndefinedBundleType_Obsolete", Value=0)]
			[XmlEnum(@"UndefinedBundleType_Obsolete")]
			UndefinedBundleType_Obsolete = 0,
				
			[ProtoEnum(Name=@"MilitaryBundle_Obsolete", Value=1)]
			[XmlEnum(@"MilitaryBundle_Obsolete")]
			MilitaryBundle_Obsolete = 1,
				
			[ProtoEnum(Name=@"CraftBundle_Obsolete", Value=2)]
			[XmlEnum(@"CraftBundle_Obsolete")]
			CraftBundle_Obsolete = 2,
				
			[ProtoEnum(Name=@"EconomyBundle_Obsolete", Value=3)]
			[XmlEnum(@"EconomyBundle_Obsolete")]
			EconomyBundle_Obsolete = 3,
				
			[ProtoEnum(Name=@"GeneralBundle_Obsolete", Value=4)]
			[XmlEnum(@"GeneralBundle_Obsolete")]
			GeneralBundle_Obsolete = 4,
		}
	
}
