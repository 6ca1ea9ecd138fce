/*
 * Tells whether a healing queue was added (1) or removed (2), serialized under the explicit names
 * and values given; no member takes the default 0.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "HealingQueueChangeKind" )]
	[XmlType( TypeName = "HealingQueueChangeKind" )]
	public enum HealingQueueChangeKind
	{
		[ProtoEnum( Name = "HealingQueueAdded", Value = 1 )]
		[XmlEnum( "HealingQueueAdded" )]
		HealingQueueAdded = 1,
		[ProtoEnum( Name = "HealingQueueRemoved", Value = 2 )]
		[XmlEnum( "HealingQueueRemoved" )]
		HealingQueueRemoved = 2,
	}
}
