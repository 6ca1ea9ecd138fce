/*
 * Collects the read-write properties of a kingdom map cell object: its kind, level and generator
 * held as plain ints, monster data, city name and shield flag, march, alliance and alliance hall
 * identifiers, and last attack data.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface IEssentialKingdomCellObject
	{
		int ObjectType { get; set; }
		int ObjectLevel { get; set; }
		int MonsterKindId { get; set; }
		int GeneratorKind { get; set; }
		ulong MonsterHealth { get; set; }
		string CityName { get; set; }
		bool ShouldShowCityShield { get; set; }
		LastAttackData LastAttackData { get; set; }
		AllianceId CityAllianceId { get; set; }
		MarchId MarchId { get; set; }
		AllianceId MarchAllianceId { get; set; }
		AllianceHallId AllianceHallId { get; set; }
		AllianceId AllianceHallConqueror { get; set; }
		int AllianceHallBonusKind { get; set; }
	}
}
