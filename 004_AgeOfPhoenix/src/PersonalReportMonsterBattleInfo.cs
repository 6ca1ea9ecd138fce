/*
 * Shows the normal and critical hit counts from a monster battle report. Any other report kind
 * returns early and leaves both texts as they were.
 */
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportMonsterBattleInfo : MonoBehaviour
{
	[SerializeField]
	private Text _textHitNormal;
	[SerializeField]
	private Text _textHitCritical;

	public void Init(ReportWrapper report)
	{
		if ((ReportKind)report.ReportKind != ReportKind.MonsterReportKind)
		{
			return;
		}
		
		_textHitNormal.text = report.MonsterBattleReport.NormalHits.ToString();
		_textHitCritical.text = report.MonsterBattleReport.CriticalHits.ToString();
	}
}
