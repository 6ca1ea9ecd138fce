/*
 * Names map marker kinds: five colors plus Mark and Other. Red holds 0, so
 * default(KingdomMarkerType) is Red.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "KingdomMarkerType" )]
	[XmlType( TypeName = "KingdomMarkerType" )]
	public enum KingdomMarkerType
	{
		[ProtoEnum( Name = "Red", Value = 0 )]
		[XmlEnum( "Red" )]
		Red = 0,
		[ProtoEnum( Name = "Green", Value = 1 )]
		[XmlEnum( "Green" )]
		Green = 1,
		[ProtoEnum( Name = "Purple", Value = 2 )]
		[XmlEnum( "Purple" )]
		Purple = 2,
		/// <summary>
		/// Value 3 has no member; Orange takes 4, so a serialized 3 matches no named marker.
		/// </summary>
		[ProtoEnum( Name = "Orange", Value = 4 )]
		[XmlEnum( "Orange" )]
		Orange = 4,
		[ProtoEnum( Name = "Blue", Value = 5 )]
		[XmlEnum( "Blue" )]
		Blue = 5,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "Mark", Value = 6 )]
		[XmlEnum( "Mark" )]
		Mark = 6,
		[ProtoEnum( Name = "Other", Value = 7 )]
		[XmlEnum( "Other" )]
		Other = 7,
	}
}
