/*
 * Binds the normal and critical hit counts of a monster battle report. Init accepts only monster
 * reports and otherwise marks the bindings unready without calling base.Init.
 */
using Binding;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportHeroHitsInfo : AReportContent
	{
		private MonsterBattleReport _monsterReport;

		[Bindable]
		public string HitsCount {
			get {
				return _monsterReport.NormalHits.ToString ();
			}
		}

		[Bindable]
		public string CriticalHitsCount {
			get {
				return _monsterReport.CriticalHits.ToString ();
			}
		}

		public override void Init (ReportWrapper report)
		{
			if (report != null && report.ReportKind == (int)ReportKind.MonsterReportKind) {
				this._monsterReport = report.MonsterBattleReport;
				base.Init (report);
			} else {
				this.MakeBindUnready ();
			}
		}
	}
}
