/*
 * Static helpers that treat an army as a list of Troop entries, each a CombatUnitType with an
 * unsigned amount. Sum and AreEqual merge entries by unit type. Increase, Decrease and ApplyDelta
 * change a caller's list in place. Subtract turns two armies into a signed ArmyDelta, and
 * ToInvertedDelta and ToAbsState convert between deltas and states. The Get*Only and Has* members
 * split an army into spies, beasts and warriors, where a warrior is any kind that is neither of
 * the other two. GetRawTroopsUpkeep prices an army against game data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Methods that return an ArmyState build new objects, while Increase, Decrease and ApplyDelta
	/// only mutate the list they are given.
	/// </summary>
	public static class ArmyStateEx
	{
		/// <summary>
		/// Wraps the two lists as a two-item sequence for the general overload; neither input list
		/// is changed.
		/// </summary>
		public static ArmyState Sum(List<Troop> me, List<Troop> other)
		{
			return Sum(new List<List<Troop>> { me, other });
		}

		public static ArmyState Sum(IEnumerable<ArmyState> me)
        {
            return Sum(me.Select(x => x.Troops));
        }

        public static ArmyState Sum(params ArmyState[] me)
        {
            return Sum(me.Select(x => x.Troops));
        }

		/// <summary>
		/// Entries with equal unit types are added together across all lists, for example
		/// [(A,3),(B,1)] and [(A,2)] give (A,5),(B,1). Zero amounts stay as entries, and the output
		/// order is whatever the dictionary enumerates.
		/// </summary>
		public static ArmyState Sum(IEnumerable<List<Troop>> troops)
		{
			var resDict = new Dictionary<CombatUnitType, ulong>();
			foreach (var troop in troops.SelectMany(x => x))
			{
				if (!resDict.ContainsKey(troop.CombatUnitType))
				{
					resDict[troop.CombatUnitType] = troop.Amount;
				}
				else
				{
					resDict[troop.CombatUnitType] += troop.Amount;
				}
			}
			

			return new ArmyState
			{
				Troops = resDict.Select(x => new Troop(x.Key, x.Value)).ToList()
			};
		}

		/// <summary>
		/// Compares two troop collections as totals per type, so how entries are split or ordered
		/// does not matter: first (A,2),(A,3) equals second (A,5).
		/// </summary>
		public static bool AreEqual(
            IEnumerable<Troop> first, 
            IEnumerable<Troop> second)
		{
			var dict = new Dictionary<CombatUnitType, ulong>();
			foreach (var entry in first)
			{
				ulong curr;
				// A type seen for the first time leaves curr at 0, so the first amount is stored
				// as is.
				dict.TryGetValue(entry.CombatUnitType, out curr);
				dict[entry.CombatUnitType] = curr + entry.Amount;
			}

			foreach (var entry in second)
			{
				// Returns early as soon as second asks for a type first lacks or for more than
				// remains, which also keeps the unsigned subtraction from wrapping. A zero-amount
				// entry in second whose type is absent from first still fails here.
				if (!dict.ContainsKey(entry.CombatUnitType) || 
                    dict[entry.CombatUnitType] < entry.Amount)
				{
					return false;
				}
				dict[entry.CombatUnitType] -= entry.Amount;
			}

			// Any remainder left over means first held more of some type than second.
			return dict.All(x => x.Value == 0);
		} 

		/// <summary>
		/// Builds count placeholder troops of UnknownType, each with amount 0. A count of 0 gives
		/// an empty list, and a negative count makes Enumerable.Range throw.
		/// </summary>
		public static ArmyState GetHiddenArmy(int count)
		{
			return new ArmyState
			{
				Troops = Enumerable.Range(0, count)
					.Select(
						x =>
							new Troop(
								                                new CombatUnitType
								                                {
									                                Kind = CombatUnitKind.UnknownType
								                                }, 0U))
					.ToList()
			};
		}

		public static ArmyState GetEmptyArmy()
		{
			return new ArmyState { Troops = new List<Troop>() };
		}

		/// <summary>
		/// Deltas are applied one by one in list order to the same list.
		/// </summary>
		public static void ApplyDelta(List<Troop> troops, List<TroopDelta> delta)
        {
			foreach(var d in delta)
			{
				ApplyDelta(troops, d);
			}
        }

		/// <summary>
		/// The sign chooses Increase or Decrease, and only the magnitude is passed on; a zero delta
		/// leaves the list untouched.
		/// </summary>
		public static void ApplyDelta(List<Troop> troops, TroopDelta delta)
        {
            if (delta.Delta == 0)
            {
                return;
            }
            else if (delta.Delta > 0)
            {
				Increase(troops, delta.CombatUnitType, (ulong) delta.Delta);
            }
            else
            {
				Decrease(troops, delta.CombatUnitType, (ulong) Math.Abs(delta.Delta));
            }
        }

		/// <summary>
		/// Only the first entry whose type equals combatUnit is used. An entry that reaches exactly
		/// 0 is removed, so this path leaves no zero entries behind.
		/// </summary>
		public static void Decrease(List<Troop> troops, CombatUnitType combatUnit, ulong amount, string infoContext = null)
		{
			var existing = troops.FirstOrDefault(t => Equals(t.CombatUnitType, combatUnit));
			if (existing != null && existing.Amount >= amount)
			{
				existing.Amount -= amount;
				if (existing.Amount == 0)
				{
					troops.Remove(existing);
				}
			}
            else
            {
                // When there is no entry, or too few units, the whole entry is dropped
                // (Remove(null) does nothing) and an error is logged instead of throwing. For
                // example, (A,3) decreased by 5 removes A. Decreasing a missing type by 0 also
                // comes here and logs.
                troops.Remove(existing);

                CommonLogger.Instance.Error(
                    $"Inconsistent army state after Decrease; " +
                    $@"State before: {existing?.GetDescription() ?? "null"}, "+
                    $"decreased by: {amount} of type {combatUnit}, " +
                    $"infoContext: '{infoContext ?? string.Empty}' : " +
                    $"StackTrace: {Environment.StackTrace}");
            }
        }

        /// <summary>
        /// Adds to the first matching entry, even when amount is 0; a new entry is created only for
        /// a nonzero amount.
        /// </summary>
        public static void Increase(
            List<Troop> troops, 
            CombatUnitType combatUnit, 
            ulong amount)
        {
            var existing = troops.FirstOrDefault(t => Equals(t.CombatUnitType, combatUnit));
            if (existing != null)
            {
                existing.Amount += amount;
            }
            else
            {
                if (amount != 0)
                {
                    troops.Add(new Troop(combatUnit, amount));
                }
                else
                {
                    // A zero amount for an absent type adds nothing and is only logged.
                    CommonLogger.Instance.Error($"Increase army state but ZERO: {Environment.StackTrace}");
                }
            }
        }

		/// <summary>
		/// Each entry of par goes through the single-type Decrease, so every shortfall is logged on
		/// its own, with the same infoContext.
		/// </summary>
		public static void Decrease(List<Troop> troops, ArmyState par, string infoContext = null)
		{
			foreach (var troop in par.Troops)
			{
				Decrease(troops, troop.CombatUnitType, troop.Amount, infoContext);
			}
		}

		public static void Increase(List<Troop> troops, ArmyState par)
		{
			foreach (var troop in par.Troops)
			{
				// Skipping zero amounts here avoids the error that Increase logs for a zero-sized
				// new entry.
				if (troop.Amount == 0)
				{
					continue;
				}

				Increase(troops, troop.CombatUnitType, troop.Amount);
			}
		}

		public static ArmyDelta Subtract(ArmyState minuend, ArmyState subtrahend)
        {
            return Subtract(minuend.Troops, subtrahend.Troops);
        }

        /// <summary>
        /// Gives minuend minus subtrahend for each type found in either list. For example, minuend
        /// (A,5),(B,2) and subtrahend (A,7),(C,1) give A:-2, B:+2, C:-1. Types whose amounts match
        /// are left out.
        /// </summary>
        public static ArmyDelta Subtract(List<Troop> minuend, List<Troop> subtrahend)
        {
            var delta = new ArmyDelta
            {
                Troops = new List<TroopDelta>()
            };

            var troopTypes = minuend
                .Select(x => x.CombatUnitType)
                .Concat(subtrahend.Select(x => x.CombatUnitType))
                .Distinct();

            foreach (var troopType in troopTypes)
            {
                // Only the first entry of a type in each list is read, and a missing type counts
                // as 0.
                var minuendTroopsAmount = (long) (minuend.FirstOrDefault(x => x.CombatUnitType.Equals(troopType))?.Amount ?? 0UL);

                var subratrahendTroopsAmount = (long) (subtrahend.FirstOrDefault(x => x.CombatUnitType.Equals(troopType))?.Amount ?? 0UL);

                var deltaAmount = minuendTroopsAmount - subratrahendTroopsAmount;

                if (deltaAmount != 0)
                {
                    delta.Troops.Add(new TroopDelta
                    {
                        CombatUnitType = troopType,
                        Delta = deltaAmount
                    });
                }
            }

            return delta;
        }

        /// <summary>
        /// Negates every amount, so applying the result with ApplyDelta to a list that holds
        /// exactly this state removes each entry. For example, (A,4) becomes -4.
        /// </summary>
        public static ArmyDelta ToInvertedDelta(ArmyState state)
        {
            var result = new ArmyDelta();
            result.Troops.AddRange(state.Troops.Select(troop => new TroopDelta
            {
				Delta = -(long)troop.Amount,
                CombatUnitType = troop.CombatUnitType
            }));

            return result;
        }

        /// <summary>
        /// Keeps only magnitudes, so the sign is lost: deltas of -3 and +3 both become an amount of
        /// 3.
        /// </summary>
        public static ArmyState ToAbsState(ArmyDelta delta)
        {
			var result = new ArmyState();
			foreach (var troopDelta in delta.Troops)
			{
				result.Troops.Add(new Troop(troopDelta.CombatUnitType, (ulong) Math.Abs(troopDelta.Delta)));
			}
			return result;
        }

        /// <summary>
        /// The filters copy the list but not the Troop objects, so changing Amount on a filtered
        /// entry also changes the source army.
        /// </summary>
        public static ArmyState GetSpiesOnly(this ArmyState state)
        {
            return new ArmyState
            {
                Troops = state.Troops
                    .Where(x => x.CombatUnitType.Kind == CombatUnitKind.Spies)
                    .ToList()
            };
        }

        public static ArmyState GetNonSpiesOnly(this ArmyState state) {
            return new ArmyState
            {
                Troops = state.Troops
                    .Where(x => x.CombatUnitType.Kind != CombatUnitKind.Spies)
                    .ToList()
            };
        }

        public static ArmyState GetBeastsOnly(this ArmyState state)
        {
            return new ArmyState
            {
                Troops = state.Troops
                    .Where(x => x.CombatUnitType.Kind == CombatUnitKind.Beasts)
                    .ToList()
            };
        }

        /// <summary>
        /// The warriors are exactly the troops that are neither spies nor beasts, the same test
        /// HasWarriors uses.
        /// </summary>
        public static ArmyState GetWarriorsOnly(this ArmyState state)
        {
            return new ArmyState
            {
                Troops = state.Troops
                    .Where(
                        x => 
                            x.CombatUnitType.Kind != CombatUnitKind.Beasts &&
                            x.CombatUnitType.Kind != CombatUnitKind.Spies
                    )
                    .ToList()
            };
        }

        public static bool HasSpies(this ArmyState state)
        {
            return state.Troops
                .Any(x => x.CombatUnitType.Kind == CombatUnitKind.Spies);
        }

        public static bool HasWarriors(this ArmyState state)
        {
            return state.Troops
                .Any(x => x.CombatUnitType.Kind != CombatUnitKind.Spies &&
                          x.CombatUnitType.Kind != CombatUnitKind.Beasts);
        }

        public static bool HasBeasts(this ArmyState state)
        {
            return state.Troops
                .Any(x => x.CombatUnitType.Kind == CombatUnitKind.Beasts);
        }

		/// <summary>
		/// Adds the per-unit Upkeep from game data times Amount over all entries. For example, 10
		/// units of upkeep 2 and 3 units of upkeep 5 give 35.
		/// </summary>
		public static ulong GetRawTroopsUpkeep(
            this ArmyState state,
            GD.IGameDataStorage gd)
        {
            return state.Troops.Aggregate(
                0UL, 
                (res, troop) => 
                    res += gd.GetDescriptorForCombatUnit(troop.CombatUnitType).Upkeep * troop.Amount
            );
        }
	}
}
