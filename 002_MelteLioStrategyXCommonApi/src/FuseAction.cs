/*
 * Marks a fuse as started (1) or completed (2) in protobuf and XML messages; the default value 0
 * matches neither.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "FuseAction" )]
	[XmlType( TypeName = "FuseAction" )]
	public enum FuseAction
	{
		[ProtoEnum( Name = "FuseStarted", Value = 1 )]
		[XmlEnum( "FuseStarted" )]
		FuseStarted = 1,
		[ProtoEnum( Name = "FuseCompleted", Value = 2 )]
		[XmlEnum( "FuseCompleted" )]
		FuseCompleted = 2,
	}
}
