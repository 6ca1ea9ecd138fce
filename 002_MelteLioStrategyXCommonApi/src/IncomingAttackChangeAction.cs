/*
 * Reports how an incoming attack changed: appeared (1), updated (2) or disappeared (3). Values and
 * XML names are set per member, so the serialized form survives C# renames; 0 stays unnamed.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "IncomingAttackChangeAction" )]
	[XmlType( TypeName = "IncomingAttackChangeAction" )]
	public enum IncomingAttackChangeAction
	{
		[ProtoEnum( Name = "IncomingAttackAppeared", Value = 1 )]
		[XmlEnum( "IncomingAttackAppeared" )]
		IncomingAttackAppeared = 1,
		[ProtoEnum( Name = "IncomingAttackUpdated", Value = 2 )]
		[XmlEnum( "IncomingAttackUpdated" )]
		IncomingAttackUpdated = 2,
		[ProtoEnum( Name = "IncomingAttackDisappeared", Value = 3 )]
		[XmlEnum( "IncomingAttackDisappeared" )]
		IncomingAttackDisappeared = 3,
	}
}
