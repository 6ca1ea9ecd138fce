/*
 * Declares the enums that serve as shared data contracts. Each member has two wire forms:
 * protobuf-net writes the integer from ProtoEnum Value, and XmlSerializer writes the XmlEnum Name
 * string. Every member's C# number equals its ProtoEnum Value, so casting to int gives the same
 * number protobuf stores. The types hold no state and need no call order; they are plain values
 * read and written by whatever serializes them.
 */
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Values run from 1 to 6 with no gaps. A new kind needs one fresh number on both the member
	/// and its ProtoEnum Value, because protobuf-net writes that Value.
	/// </summary>
	[ProtoContract(Name=@"DailyQuestKind"), System.Xml.Serialization.XmlType(TypeName="DailyQuestKind")]
	public enum DailyQuestKind
	{
		[ProtoEnum(Name=@"UserQuest", Value=1), System.Xml.Serialization.XmlEnum(Name="UserQuest")]
		UserQuest = 1,
		[ProtoEnum(Name=@"AllianceQuest", Value=2), System.Xml.Serialization.XmlEnum(Name="AllianceQuest")]
		AllianceQuest = 2,
		[ProtoEnum(Name=@"PremiumQuest", Value=3), System.Xml.Serialization.XmlEnum(Name="PremiumQuest")]
		PremiumQuest = 3,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum(Name=@"Build", Value=4), System.Xml.Serialization.XmlEnum(Name="Build")]
		Build = 4,
		[ProtoEnum(Name=@"Fight", Value=5), System.Xml.Serialization.XmlEnum(Name="Fight")]
		Fight = 5,
		[ProtoEnum(Name=@"FightHunting", Value=6), System.Xml.Serialization.XmlEnum(Name="FightHunting")]
		FightHunting = 6,
	}
	
	/// <summary>
	/// Numbering starts at 1, so default(DailyQuestState) is 0 and matches no member. That is the
	/// value of an unset field or a fresh array element, and a switch over the five states sees it
	/// as none of them.
	/// </summary>
	[ProtoContract(Name=@"DailyQuestState"), System.Xml.Serialization.XmlType(TypeName="DailyQuestState")]
	public enum DailyQuestState
	{
		[ProtoEnum(Name=@"QuestAvailableState", Value=1), System.Xml.Serialization.XmlEnum(Name="QuestAvailableState")]
		QuestAvailableState = 1,
		[ProtoEnum(Name=@"QuestStartedState", Value=2), System.Xml.Serialization.XmlEnum(Name="QuestStartedState")]
		QuestStartedState = 2,
		[ProtoEnum(Name=@"QuestCompletedState", Value=3), System.Xml.Serialization.XmlEnum(Name="QuestCompletedState")]
		QuestCompletedState = 3,
		[ProtoEnum(Name=@"QuestCollectedState", Value=4), System.Xml.Serialization.XmlEnum(Name="QuestCollectedState")]
		QuestCollectedState = 4,
		[ProtoEnum(Name=@"QuestExpiredState", Value=5), System.Xml.Serialization.XmlEnum(Name="QuestExpiredState")]
		QuestExpiredState = 5
	}
	
	/// <summary>
	/// As with the quest enums, no member is 0, so an unset DevicePlatform holds a value that none
	/// of these eight names match.
	/// </summary>
	[ProtoContract(Name=@"DevicePlatform"), System.Xml.Serialization.XmlType(TypeName="DevicePlatform")]
	public enum DevicePlatform
	{
		[ProtoEnum(Name=@"iOS", Value=1), System.Xml.Serialization.XmlEnum(Name="iOS")]
		iOS = 1,
		[ProtoEnum(Name=@"Android", Value=2), System.Xml.Serialization.XmlEnum(Name="Android")]
		Android = 2,
		[ProtoEnum(Name=@"VK_WebGL", Value=3), System.Xml.Serialization.XmlEnum(Name="VK_WebGL")]
		VK_WebGL = 3,
		[ProtoEnum(Name=@"MRG_Launcher", Value=4), System.Xml.Serialization.XmlEnum(Name="MRG_Launcher")]
		MRG_Launcher = 4,
		[ProtoEnum(Name=@"MRG_WebGL", Value=5), System.Xml.Serialization.XmlEnum(Name="MRG_WebGL")]
		MRG_WebGL = 5,
		[ProtoEnum(Name=@"FB_WebGL", Value=6), System.Xml.Serialization.XmlEnum(Name="FB_WebGL")]
		FB_WebGL = 6,
		[ProtoEnum(Name=@"FB_Launcher", Value=7), System.Xml.Serialization.XmlEnum(Name="FB_Launcher")]
		FB_Launcher = 7,
		[ProtoEnum(Name=@"OK_WebGL", Value=8), System.Xml.Serialization.XmlEnum(Name="OK_WebGL")]
		OK_WebGL = 8
	}
	
	/// <summary>
	/// Protobuf stores only the integer, so changing a Value here changes what earlier serialized
	/// data decodes to. Renaming a member while keeping its XmlEnum Name leaves both the protobuf
	/// bytes and the XML text unchanged.
	/// </summary>
	[ProtoContract(Name=@"EquipmentAction"), System.Xml.Serialization.XmlType(TypeName="EquipmentAction")]
	public enum EquipmentAction
	{
		[ProtoEnum(Name=@"Equipped", Value=1), System.Xml.Serialization.XmlEnum(Name="Equipped")]
		Equipped = 1,
		[ProtoEnum(Name=@"Unequipped", Value=2), System.Xml.Serialization.XmlEnum(Name="Unequipped")]
		Unequipped = 2,
		[ProtoEnum(Name=@"Added", Value=3), System.Xml.Serialization.XmlEnum(Name="Added")]
		Added = 3,
		[ProtoEnum(Name=@"Discarded", Value=4), System.Xml.Serialization.XmlEnum(Name="Discarded")]
		Discarded = 4,
		[ProtoEnum(Name=@"GemsStateChanged", Value=5), System.Xml.Serialization.XmlEnum(Name="GemsStateChanged")]
		GemsStateChanged = 5,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum(Name=@"SizeUpdate", Value=6), System.Xml.Serialization.XmlEnum(Name="SizeUpdate")]
		SizeUpdate = 6,
		[ProtoEnum(Name=@"Repair", Value=7), System.Xml.Serialization.XmlEnum(Name="Repair")]
		Repair = 7,
	}
	
	/// <summary>
	/// Unlike the other enums here, this one has a member for 0, so default(EquipmentSlot) is
	/// UnknownEquipmentSlot and not an unnamed value.
	/// </summary>
	[ProtoContract(Name=@"EquipmentSlot"), System.Xml.Serialization.XmlType(TypeName="EquipmentSlot")]
	public enum EquipmentSlot
	{
		/// <summary>
		/// WeaponBothArmsSlot's value of 3 equals the bitwise OR of the right-arm and left-arm
		/// values, and the values from LegsSlot to ChestSlot are powers of two. Any code that combines or
		/// tests slots by bits depends on these exact numbers.
		/// </summary>
		[ProtoEnum(Name=@"WeaponRightArmSlot", Value=1), System.Xml.Serialization.XmlEnum(Name="WeaponRightArmSlot")]
		WeaponRightArmSlot = 1,
		[ProtoEnum(Name=@"WeaponLeftArmSlot", Value=2), System.Xml.Serialization.XmlEnum(Name="WeaponLeftArmSlot")]
		WeaponLeftArmSlot = 2,
		[ProtoEnum(Name=@"WeaponBothArmsSlot", Value=3), System.Xml.Serialization.XmlEnum(Name="WeaponBothArmsSlot")]
		WeaponBothArmsSlot = 3,
		[ProtoEnum(Name=@"LegsSlot", Value=4), System.Xml.Serialization.XmlEnum(Name="LegsSlot")]
		LegsSlot = 4,
		[ProtoEnum(Name=@"NeckSlot", Value=8), System.Xml.Serialization.XmlEnum(Name="NeckSlot")]
		NeckSlot = 8,
		[ProtoEnum(Name=@"HeadSlot", Value=16), System.Xml.Serialization.XmlEnum(Name="HeadSlot")]
		HeadSlot = 16,
		[ProtoEnum(Name=@"ChestSlot", Value=32), System.Xml.Serialization.XmlEnum(Name="ChestSlot")]
		ChestSlot = 32,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum(Name=@"UnknownEquipmentSlot", Value=0), System.Xml.Serialization.XmlEnum(Name="UnknownEquipmentSlot")]
		UnknownEquipmentSlot = 0,
		/// <summary>
		/// 33 equals 32 | 1, the bits of ChestSlot and WeaponRightArmSlot. A flag test such as
		/// (slot &amp; EquipmentSlot.ChestSlot) != 0 is therefore true for Weapon as well.
		/// </summary>
		[ProtoEnum(Name=@"Weapon", Value=33), System.Xml.Serialization.XmlEnum(Name="Weapon")]
		Weapon = 33,
	}
	
}
