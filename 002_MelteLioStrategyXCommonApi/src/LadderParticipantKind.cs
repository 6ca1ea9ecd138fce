using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Tells whether a ladder entry belongs to an alliance or to a single user.
	/// </summary>
	[ProtoContract( Name = "LadderParticipantKind" )]
	[XmlType( TypeName = "LadderParticipantKind" )]
	public enum LadderParticipantKind
	{
		[ProtoEnum( Name = "AllianceParticipantKind", Value = 1 )]
		[XmlEnum( "AllianceParticipantKind" )]
		AllianceParticipantKind = 1,
		[ProtoEnum( Name = "UserParticipantKind", Value = 2 )]
		[XmlEnum( "UserParticipantKind" )]
		UserParticipantKind = 2,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "Kingdom", Value = 3 )]
		[XmlEnum( "Kingdom" )]
		Kingdom = 3,
	}
}
