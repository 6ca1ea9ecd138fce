/*
 * Shows the hero's energy before and after a monster hit, both as text and as progress values, for
 * monster battle reports only.
 */
using Binding;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportHeroEnergyInfo : AReportContent
	{
		private MonsterBattleReport _monsterReport;

		[Bindable]
		public string HeroEnergyAfterHit { 
			get {
				return (this._monsterReport.Energy + _monsterReport.EnergyDelta.Delta).ToString ();
			}
		}

		[Bindable]
		public string HerEnergyDelta { 
			get {
				return _monsterReport.EnergyDelta.Delta.ToString ();
			}
		}

		[Bindable]
		public float HeroEnergyBeforeHitProgress {
			get {
				// Energy is divided by 1000 to get the bar fill. For example, Energy 400 with a
				// Delta of -150 gives 0.4 before and 0.25 after, with the text reading 250 and
				// -150.
				return this._monsterReport.Energy / 1000f;
			}
		}

		[Bindable]
		public float HeroEnergyAfterHitProgress {
			get {
				return (this._monsterReport.Energy + _monsterReport.EnergyDelta.Delta) / 1000f;
			}
		}

		public override void Init (ReportWrapper report)
		{
			// Any other kind of report marks the bindings unready and skips base.Init, so the
			// getters never read the unset _monsterReport.
			if (report != null && report.ReportKind == (int)ReportKind.MonsterReportKind) {
				this._monsterReport = report.MonsterBattleReport;
				base.Init (report);
			} else {
				this.MakeBindUnready ();
			}
		}
	}
}
