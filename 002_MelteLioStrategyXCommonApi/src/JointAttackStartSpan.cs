using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Delay before a joint attack starts. Only these six spans exist; the value is an index, not
	/// minutes.
	/// </summary>
	[ProtoContract( Name = "JointAttackStartSpan" )]
	[XmlType( TypeName = "JointAttackStartSpan" )]
	public enum JointAttackStartSpan
	{
		[ProtoEnum( Name = "In10Minutes", Value = 1 )]
		[XmlEnum( "In10Minutes" )]
		In10Minutes = 1,
		[ProtoEnum( Name = "In20Minutes", Value = 2 )]
		[XmlEnum( "In20Minutes" )]
		In20Minutes = 2,
		/// <summary>
		/// The lowercase name is part of the XML and protobuf contract, so renaming it breaks
		/// parsing of existing data.
		/// </summary>
		[ProtoEnum( Name = "in30Minutes", Value = 3 )]
		[XmlEnum( "in30Minutes" )]
		in30Minutes = 3,
		[ProtoEnum( Name = "In1Hour", Value = 4 )]
		[XmlEnum( "In1Hour" )]
		In1Hour = 4,
		[ProtoEnum( Name = "In8Hour", Value = 5 )]
		[XmlEnum( "In8Hour" )]
		In8Hour = 5,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "Immediately", Value = 0 )]
		[XmlEnum( "Immediately" )]
		Immediately = 0,
	}
}
