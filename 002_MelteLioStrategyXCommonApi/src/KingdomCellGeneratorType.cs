/*
 * Names a kingdom cell's resource generator kind: food, wood, iron, stone, silver or gold, as 1 to
 * 6. EmptyGenerator holds 0, so default(KingdomCellGeneratorType) means no generator. Each value
 * and XML name is the serialized contract, independent of the C# identifier.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "KingdomCellGeneratorType" )]
	[XmlType( TypeName = "KingdomCellGeneratorType" )]
	public enum KingdomCellGeneratorType
	{
		[ProtoEnum( Name = "EmptyGenerator", Value = 0 )]
		[XmlEnum( "EmptyGenerator" )]
		EmptyGenerator = 0,
		[ProtoEnum( Name = "FoodGenerator", Value = 1 )]
		[XmlEnum( "FoodGenerator" )]
		FoodGenerator = 1,
		[ProtoEnum( Name = "WoodGenerator", Value = 2 )]
		[XmlEnum( "WoodGenerator" )]
		WoodGenerator = 2,
		[ProtoEnum( Name = "IronGenerator", Value = 3 )]
		[XmlEnum( "IronGenerator" )]
		IronGenerator = 3,
		[ProtoEnum( Name = "StoneGenerator", Value = 4 )]
		[XmlEnum( "StoneGenerator" )]
		StoneGenerator = 4,
		[ProtoEnum( Name = "SilverGenerator", Value = 5 )]
		[XmlEnum( "SilverGenerator" )]
		SilverGenerator = 5,
		[ProtoEnum( Name = "GoldGenerator", Value = 6 )]
		[XmlEnum( "GoldGenerator" )]
		GoldGenerator = 6,
	}
}
