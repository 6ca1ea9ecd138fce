/*
 * Summarizes one side's troops after a battle: the total army, the losses, the loss ratio and a
 * per-unit list. Init caches that side's surviving army and losses from the report. Troops merges
 * loss entries with zero-delta entries for the surviving unit types, and SetupLossTroop fills each
 * row with the matching survivor amount. In judgement reports a winning side outside the viewer's
 * clan has its counts hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportLossesInfo : AReportSideContent
	{
		private ArmyState _armySurvived;
		private ArmyDelta _armyLosses;

		[Bindable]
		public Collection Losses {
			get {
				return this._armyLosses == null ? 
					                Collection.Default :
					                new Collection (this._armyLosses.Troops);
			}
		}

		[Bindable]
		public bool HasLosses {
			get { 
				return this.LossesCount != 0;
			}
		}

		[Bindable]
		public string LossesCountText {
			get {
				return this.LossesCount.ToString ();
			}
		}

		[Bindable]
		public string ArmyCountText {
			get { 
				return this.IsHiddenCount ? "?" : this.ArmyCount.ToString ();
			}
		}

		[Bindable]
		public ulong ArmyCount {
			get {
				return this.ArmySurvivedCount + (ulong)this.LossesCount;
			}
		}

		[Bindable]
		public long LossesCount {
			get { 
				return this._armyLosses == null ? 
					                0 : 
					                Math.Abs (this._armyLosses.Troops.Sum (troop => troop.Delta));
			}
		}

		[Bindable]
		public float ArmyChangeProgress {
			get {
				// A zero army returns 0 instead of dividing. For example, 150 survivors and 50
				// losses give ArmyCount 200 and a ratio of 0.25.
				return (this.ArmyCount == 0) ? 0 : (float)this.LossesCount / this.ArmyCount;
			}
		}

		[Bindable]
		public ulong ArmySurvivedCount {
			get {
				return this._armySurvived == null ? 0 : this._armySurvived.Count;
			}
		}

		[Bindable]
		public Collection Troops {
			get {
				if (this._armyLosses == null) {
					if (this._armySurvived == null) {
						return Collection.Default;
					}
					// With no losses, each surviving type still gets a row with a zero delta.
					return new Collection (this._armySurvived.Troops.Select (troop => {
						return new TroopDelta () {
							CombatUnitType = troop.CombatUnitType,
							Delta = 0
						};
					}));
				} else {
					if (this._armySurvived == null) {
						return new Collection (this._armyLosses.Troops);
					}
					// The comparer matches by unit type, and Union yields the loss entries first.
					// As a result, a type that took losses keeps its real delta, and a type that
					// only survived is added with zero. For example, losses [Archer -10] and
					// survivors [Archer, Knight] give [Archer -10, Knight 0].
					return new Collection (this._armyLosses.Troops.Union (this._armySurvived.Troops.Select (troop => {
						return new TroopDelta() {
							CombatUnitType = troop.CombatUnitType,
							Delta = 0
						};
					}), new TroopDeltaTypeComparer()));
				}
			}
		}

		private bool IsHiddenCount {
			get { 
				// Hidden only when all three hold: the report is a judgement report, the chosen
				// side is neither the viewer nor the viewer's clan, and that side won.
				return this._report.ReportKind == (int)ReportKind.JudgementReport && !this._report.IsMeOrSameClan (this.IsInitiator) && this._report.IsWinner (this.IsInitiator);
			}
		}

		public override void Init (ReportWrapper report)
		{
			this._report = report;
			if (this._report != null) {
				this._armySurvived = this._report.GetArmySurvived (this.IsInitiator);
				this._armyLosses = this._report.GetArmyLosses (this.IsInitiator);
			}
			base.Init (this._report);
		}

		public void SetupLossTroop (UnityEngine.GameObject obj, object data, bool isNew)
		{
			TroopDelta losstroop = (TroopDelta)data;
			// Matches the survivor entry by unit type; none is found when the army is null or the
			// type was wiped out.
			Troop survivedTroop = this._armySurvived == null ? null : this._armySurvived.Troops.FirstOrDefault (t => t.CombatUnitType.Equals (losstroop.CombatUnitType));
			obj.GetComponent<LossTroopItem> ().Initialize (losstroop,
				(survivedTroop == null || this.IsHiddenCount) ? null : (ulong?)survivedTroop.Amount,
				Game.State.IsPlayer (this._report.GetUserId (this.IsInitiator)));
		}

		/// <summary>
		/// Treats two deltas as equal when their CombatUnitType is equal, so Union keeps one row
		/// per unit type.
		/// </summary>
		private class TroopDeltaTypeComparer : IEqualityComparer<TroopDelta>
		{
			public bool Equals (TroopDelta x, TroopDelta y)
			{
				return object.Equals (x.CombatUnitType, y.CombatUnitType);
			}

			public int GetHashCode (TroopDelta delta)
			{
				return delta.CombatUnitType.GetHashCode ();
			}
		}
	}
}
