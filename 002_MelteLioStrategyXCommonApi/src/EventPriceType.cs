/*
 * Lists two event price kinds, SendResources (1) and SendArmy (2); the explicit ProtoEnum values
 * and XmlEnum strings fix their serialized forms.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "EventPriceType" )]
	[XmlType( TypeName = "EventPriceType" )]
	public enum EventPriceType
	{
		[ProtoEnum( Name = "SendResources", Value = 1 )]
		[XmlEnum( "SendResources" )]
		SendResources = 1,
		[ProtoEnum( Name = "SendArmy", Value = 2 )]
		[XmlEnum( "SendArmy" )]
		SendArmy = 2,
	}
}
