/*
 * Names what a ladder competition counts: resources, invaders, opponents, influence, power,
 * quests, army training, alliance hall fights or tournaments, as values 0 to 8 without gaps.
 * ResourcesGoal sits at 0, the default, so an unassigned goal of this type reads as ResourcesGoal.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "LadderGoalKind" )]
	[XmlType( TypeName = "LadderGoalKind" )]
	public enum LadderGoalKind
	{
		[ProtoEnum( Name = "ResourcesGoal", Value = 0 )]
		[XmlEnum( "ResourcesGoal" )]
		ResourcesGoal = 0,
		[ProtoEnum( Name = "InvadersGoal", Value = 1 )]
		[XmlEnum( "InvadersGoal" )]
		InvadersGoal = 1,
		[ProtoEnum( Name = "OpponentsGoal", Value = 2 )]
		[XmlEnum( "OpponentsGoal" )]
		OpponentsGoal = 2,
		[ProtoEnum( Name = "InfluenceGoal", Value = 3 )]
		[XmlEnum( "InfluenceGoal" )]
		InfluenceGoal = 3,
		[ProtoEnum( Name = "PowerGoal", Value = 4 )]
		[XmlEnum( "PowerGoal" )]
		PowerGoal = 4,
		[ProtoEnum( Name = "QuestsGoal", Value = 5 )]
		[XmlEnum( "QuestsGoal" )]
		QuestsGoal = 5,
		[ProtoEnum( Name = "TrainArmy", Value = 6 )]
		[XmlEnum( "TrainArmy" )]
		TrainArmy = 6,
		[ProtoEnum( Name = "FightForAllianceHall", Value = 7 )]
		[XmlEnum( "FightForAllianceHall" )]
		FightForAllianceHall = 7,
		/// <summary>
		/// Named by the client (004), which handles them apart; no member above means the same.
		/// </summary>
		[ProtoEnum( Name = "Tournament", Value = 8 )]
		[XmlEnum( "Tournament" )]
		Tournament = 8,
	}
}
