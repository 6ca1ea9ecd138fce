/*
 * Shows one side's hero from a battle report: name, avatar, level, experience gained and progress
 * toward the next level. The side is chosen by IsInitiator, and Init caches that side's HeroInfo.
 * Most values come from CurrentHeroLevel, which walks the level table from the start level using
 * the total experience after the battle.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportHeroInfo : AReportSideContent
	{
		private HeroInfo _heroInfo;

		[Bindable]
		public bool HasHeroInfo {
			get {
				return this._heroInfo != null;
			}
		}

		[Bindable]
		public string HeroName {
			get {
				return this.HasHeroInfo ? this._heroInfo.NameInfo.Name : string.Empty;
			}
		}

		[Bindable]
		public AsyncSprite HeroIcon {
			get {
				return this.HasHeroInfo ? IconPreloader.LoadHeroAvatar (this._heroInfo) : null;
			}
		}

		[Bindable]
		public string HeroLevel {
			get {
				return this.CurrentHeroLevel.ToString ();
			}
		}

		[Bindable]
		public string DeltaExp {
			get {
				// The delta is formatted on its own, while Exp below shows the stored total plus
				// this delta.
				return (this._report.GetHeroXpDelta (this.IsInitiator)).ToResourceString ();
			}
		}

		[Bindable]
		public string Exp {
			get {
				return (this._report.GetTotalHeroXp (this.IsInitiator) + (ulong)this._report.GetHeroXpDelta (this.IsInitiator)).ToResourceString (false);
			}
		}

		[Bindable]
		public string CurrentLevel {
			get {
				return string.Format (ScriptLocalization.Lvl, this.CurrentHeroLevel);
			}
		}

		[Bindable]
		public string NextLevel {
			get {
				return string.Format (ScriptLocalization.Lvl, this.CurrentHeroLevel + 1);
			}
		}

		[Bindable]
		public float ExpProgress {
			get {
				HeroLevelDescriptor descrioptor = Game.Data.GetHeroDescriptorByLevel (this.CurrentHeroLevel);
				// Fraction of the current level already earned: one minus the experience still
				// missing, divided by the level's XP. For example, TotalXP 900, XP 400 and 700
				// earned give 1 - 200/400 = 0.5.
				return 1f - (float)(descrioptor.TotalXP - (long)this._report.GetTotalHeroXp (this.IsInitiator) - this._report.GetHeroXpDelta (this.IsInitiator)) / (float)descrioptor.XP;
			}
		}

		protected virtual uint CurrentHeroLevel {
			get { 
				if (!this.HasHeroInfo) {
					// Without hero info the level falls back to 1, so the level texts still
					// format.
					return 1;
				}
				uint level = this._report.GetHeroStartLevel (this.IsInitiator);
				ulong heroTotalXp = this._report.GetTotalHeroXp (this.IsInitiator) + (ulong)this._report.GetHeroXpDelta (this.IsInitiator);
				// Advances while the level's TotalXP threshold is below the earned experience. For
				// example, start level 3 (threshold 500), level 4 (threshold 900) and 700 earned:
				// 500 < 700 steps to 4, then 900 < 700 stops at 4.
				while ((ulong)Game.Data.GetHeroDescriptorByLevel (level).TotalXP < heroTotalXp) {
					level++;
				}
				return level;	
			}
		}

		public override void Init (ReportWrapper report)
		{
			this._report = report;
			if (this._report != null) {
				// The hero info is looked up only for a non-null report; otherwise it stays unset
				// and HasHeroInfo is false.
				this._heroInfo = this._report.GetHeroInfo (this.IsInitiator);
			}
			base.Init (report);
		}
	}
}
