/*
 * Names the reasons a march's prerequisites can fail, numbered 1 to 6, for protobuf-net and
 * XmlSerializer. The numbers and XML names are the serialized contract: changing either alters how
 * data written earlier is read, while renaming only the C# member does not.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "FailedMarchPrerequisitesId" )]
	[XmlType( TypeName = "FailedMarchPrerequisitesId" )]
	public enum FailedMarchPrerequisitesId
	{
		/// <summary>
		/// No member takes 0, so default(FailedMarchPrerequisitesId) names no reason at all.
		/// </summary>
		[ProtoEnum( Name = "MonsterLevelTooHigh", Value = 1 )]
		[XmlEnum( "MonsterLevelTooHigh" )]
		MonsterLevelTooHigh = 1,
		[ProtoEnum( Name = "HeroAway", Value = 2 )]
		[XmlEnum( "HeroAway" )]
		HeroAway = 2,
		[ProtoEnum( Name = "MarchCapacityReached", Value = 3 )]
		[XmlEnum( "MarchCapacityReached" )]
		MarchCapacityReached = 3,
		[ProtoEnum( Name = "UserCityBelowLevelOrNotInAlliance", Value = 4 )]
		[XmlEnum( "UserCityBelowLevelOrNotInAlliance" )]
		UserCityBelowLevelOrNotInAlliance = 4,
		[ProtoEnum( Name = "NotMemberOfAlliance", Value = 5 )]
		[XmlEnum( "NotMemberOfAlliance" )]
		NotMemberOfAlliance = 5,
		[ProtoEnum( Name = "ShrineOfWarNotBuilt", Value = 6 )]
		[XmlEnum( "ShrineOfWarNotBuilt" )]
		ShrineOfWarNotBuilt = 6,
	}
}
