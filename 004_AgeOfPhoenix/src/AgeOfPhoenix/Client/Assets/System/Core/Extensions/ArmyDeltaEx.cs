/*
 * Tells whether an army change record contains any troop delta.
 */
namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using MelteLio.StrategyX.Common.Api;
	using UnityEngine;

	public static class ArmyDeltaEx {
		public static bool WithoutLooses(this ArmyDelta delta) {
			// Null or empty troop lists count as no losses.
			if (delta == null || delta.Troops == null || delta.Troops.Count <= 0) { return true; }
			foreach (var unit in delta.Troops) {
				if (Mathf.Abs(unit.Delta) > 0f) { return false; }
			}

			return true;
		}
	}
} 
