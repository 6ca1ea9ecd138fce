/*
 * Shows the monster from a monster battle report: its name, icon, level, location and health
 * before and after the hit. Health is given as fractions of the maximum health in the monster's
 * descriptor. ShowMonsterInfo finds the monster's map cell, fetching it when it is not loaded. It
 * then either opens that map object or tells the player the monster is gone.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportMonsterInfo : AReportContent
	{
		private MonsterBattleReport _monsterReport;

		[Bindable]
		public string Name {
			get {
				return ScriptLocalization.Get (Game.Data.GetMonsterKindStr (this._monsterReport.MonsterKindId));
			}
		}

		[Bindable]
		public AsyncSprite Icon {
			get {
				return this._monsterReport.GetIcon ();
			}
		}

		[Bindable]
		public string Level {
			get {
				return this._monsterReport.MonsterLevel.ToString ();
			}
		}

		[Bindable]
		public string HealthAfterHit {
			get {
				// The after-hit share is clamped at zero and the delta share at one. For example,
				// max 1000, 300 before the hit and 500 dealt give -0.2, shown as 0, and 0.5.
				return Math.Max (0, (this._monsterReport.MonsterHealthBeforeHit - this._monsterReport.MonsterHealthDelta) / (float)this.Descriptor.Health).ToPersentString ();
			}
		}

		[Bindable]
		public string HealthDelta {
			get {
				return Math.Min (1f, (this._monsterReport.MonsterHealthDelta / (float)this.Descriptor.Health)).ToPersentString ();
			}
		}

		[Bindable]
		public float HealthBeforeHitProgress {
			get {
				return this._monsterReport.MonsterHealthBeforeHit / (float)this.Descriptor.Health;
			}
		}

		[Bindable]
		public float HealthAfterHitProgress {
			get {
				return (this._monsterReport.MonsterHealthBeforeHit - this._monsterReport.MonsterHealthDelta) / (float)this.Descriptor.Health;
			}
		}

		[Bindable]
		public string Location {
			get {
				return this._monsterReport.MonsterLocation.ToString ();
			}
		}

		private MonsterDescriptor Descriptor {
			get {
				// The descriptor is looked up again on every access from the report's kind and
				// level.
				return Game.Data.GetMonsterDescriptor (this._monsterReport.MonsterKindId, this._monsterReport.MonsterLevel);
			}
		}

		public override void Init (ReportWrapper report)
		{
			this._monsterReport = report.MonsterBattleReport;
			// Without a monster report the bindings are marked unready and base.Init is skipped.
			if (this._monsterReport == null) {
				this.MakeBindUnready ();
				return;
			}
			base.Init (report);
		}

		public void ShowMonsterInfo ()
		{
			MapCell cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get ((MapPoint)this._monsterReport.MonsterLocation);
			if (cell == null) {
				// A cell missing from the local grid is requested by location, and the popup
				// decision runs when the request completes.
				Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell (this._monsterReport.MonsterLocation).Then (OpenMonsterPopup);

			} else {
				OpenMonsterPopup (cell.Data);
			}
		}

		private void OpenMonsterPopup (KingdomCellObjectRpc response)
		{
			// The cell must still hold a monster of the same kind and level. Anything else,
			// including a null response, shows the invader_was_killed dialog instead of opening
			// the map object.
			if (response == null || response.ObjectType != (int)KingdomCellObjectType.Monster || response.MonsterKindId != this._monsterReport.MonsterKindId || response.ObjectLevel != this._monsterReport.MonsterLevel) {
				Game.UI.OpenPopup (PopupId.OkDialogPopUp, new OkContent.Data () { Content = ScriptLocalization.invader_was_killed });
			} else {
				Game.UI.OpenMapObject (this._monsterReport.MonsterLocation);
			}
		}
	}
}
