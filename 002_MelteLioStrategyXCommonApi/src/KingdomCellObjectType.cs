/*
 * Names what occupies a kingdom map cell: nothing, a resource generator, a user city, a monster,
 * an alliance hall, NPC villages, orcs and citadels, passive ruins, satellite cities,
 * observatories or mills. EmptyKingdomCell holds 0, the default. Values run 0 to 11 without gaps,
 * and each member's protobuf and XML names are written out, so renaming the C# identifiers leaves
 * serialized data unchanged.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "KingdomCellObjectType" )]
	[XmlType( TypeName = "KingdomCellObjectType" )]
	public enum KingdomCellObjectType
	{
		[ProtoEnum( Name = "EmptyKingdomCell", Value = 0 )]
		[XmlEnum( "EmptyKingdomCell" )]
		EmptyKingdomCell = 0,
		[ProtoEnum( Name = "ResourceGenerator", Value = 1 )]
		[XmlEnum( "ResourceGenerator" )]
		ResourceGenerator = 1,
		[ProtoEnum( Name = "UserCity", Value = 2 )]
		[XmlEnum( "UserCity" )]
		UserCity = 2,
		[ProtoEnum( Name = "Monster", Value = 3 )]
		[XmlEnum( "Monster" )]
		Monster = 3,
		[ProtoEnum( Name = "AllianceHall", Value = 4 )]
		[XmlEnum( "AllianceHall" )]
		AllianceHall = 4,
		/// <summary>
		/// Underscored names stand as they are in both serialized forms.
		/// </summary>
		[ProtoEnum( Name = "NPC_Village", Value = 5 )]
		[XmlEnum( "NPC_Village" )]
		NPC_Village = 5,
		[ProtoEnum( Name = "NPC_Orcs", Value = 6 )]
		[XmlEnum( "NPC_Orcs" )]
		NPC_Orcs = 6,
		[ProtoEnum( Name = "PassiveRuins", Value = 7 )]
		[XmlEnum( "PassiveRuins" )]
		PassiveRuins = 7,
		[ProtoEnum( Name = "SatelliteCity", Value = 8 )]
		[XmlEnum( "SatelliteCity" )]
		SatelliteCity = 8,
		[ProtoEnum( Name = "NpcCitadel", Value = 9 )]
		[XmlEnum( "NpcCitadel" )]
		NpcCitadel = 9,
		/// <summary>
		/// An observatory (the watchtower) and a mill: cell types the client draws and that no other
		/// member means.
		/// </summary>
		[ProtoEnum( Name = "Observatory", Value = 10 )]
		[XmlEnum( "Observatory" )]
		Observatory = 10,
		[ProtoEnum( Name = "Mill", Value = 11 )]
		[XmlEnum( "Mill" )]
		Mill = 11,
	}
}
