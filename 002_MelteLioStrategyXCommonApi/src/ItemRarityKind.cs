/*
 * Ranks item rarity from Simple (1) to Legendary (6), with None at 0 as the default. Values rise
 * in declared order, so comparing them numerically orders the tiers, for example Epic 5 above Rare
 * 4.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "ItemRarityKind" )]
	[XmlType( TypeName = "ItemRarityKind" )]
	public enum ItemRarityKind
	{
		[ProtoEnum( Name = "None", Value = 0 )]
		[XmlEnum( "None" )]
		None = 0,
		[ProtoEnum( Name = "Simple", Value = 1 )]
		[XmlEnum( "Simple" )]
		Simple = 1,
		[ProtoEnum( Name = "Usual", Value = 2 )]
		[XmlEnum( "Usual" )]
		Usual = 2,
		[ProtoEnum( Name = "Unusual", Value = 3 )]
		[XmlEnum( "Unusual" )]
		Unusual = 3,
		[ProtoEnum( Name = "Rare", Value = 4 )]
		[XmlEnum( "Rare" )]
		Rare = 4,
		[ProtoEnum( Name = "Epic", Value = 5 )]
		[XmlEnum( "Epic" )]
		Epic = 5,
		[ProtoEnum( Name = "Legendary", Value = 6 )]
		[XmlEnum( "Legendary" )]
		Legendary = 6,
	}
}
