using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Ladder phase relative to now: ended, active or upcoming.
	/// </summary>
	[ProtoContract( Name = "LadderTimeKind" )]
	[XmlType( TypeName = "LadderTimeKind" )]
	public enum LadderTimeKind
	{
		[ProtoEnum( Name = "EndedLadder", Value = 1 )]
		[XmlEnum( "EndedLadder" )]
		EndedLadder = 1,
		[ProtoEnum( Name = "ActiveLadder", Value = 2 )]
		[XmlEnum( "ActiveLadder" )]
		ActiveLadder = 2,
		[ProtoEnum( Name = "UpcomingLadder", Value = 3 )]
		[XmlEnum( "UpcomingLadder" )]
		UpcomingLadder = 3,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "Daily", Value = 4 )]
		[XmlEnum( "Daily" )]
		Daily = 4,
		[ProtoEnum( Name = "Event", Value = 5 )]
		[XmlEnum( "Event" )]
		Event = 5,
	}
}
