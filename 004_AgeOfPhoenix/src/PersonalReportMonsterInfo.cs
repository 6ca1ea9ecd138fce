/*
 * Fills the monster panel of a monster battle report with a location tag, icon, localized name,
 * level, and two health bars with a percentage text. Health fractions are computed against the
 * maximum health in the monster descriptor for the monster's kind and level. Non-monster reports
 * return before anything is set.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportMonsterInfo : MonoBehaviour
{
	[SerializeField]
	private Text _textLocation;
	[SerializeField]
	private Image _imageMonsterAvatar;
	[SerializeField]
	private Text _textMonsterName;
	[SerializeField]
	private Slider _sliderLifeProgressCurrent;
	[SerializeField]
	private Slider _sliderLifeProgressBefore;
	[SerializeField]
	private Text _textProgressText;
	[SerializeField]
	private Text _textLevel;

	public void Init(ReportWrapper report)
	{
		if ((ReportKind)report.ReportKind != ReportKind.MonsterReportKind)
		{
			return;
		}
		MonsterBattleReport monsterBattleReport = report.MonsterBattleReport;
		_textLocation.text = monsterBattleReport.MonsterLocation.ToTagString();
		_imageMonsterAvatar.Set(monsterBattleReport.GetIcon());
		 _textMonsterName.text = report.GetNPCLocalizedName(KingdomCellObjectType.Monster);
		_textLevel.text = monsterBattleReport.MonsterLevel.ToString();

		var monsterDescriptor = Data.GetMonsterDescriptor(monsterBattleReport.MonsterKindId, monsterBattleReport.MonsterLevel);
		// Example: a max of 1000, with 600 before the hit and a delta of 150, gives 0.6 before,
		// 0.45 now, and a 0.15 drop shown in the text.
		float progressBefore = monsterBattleReport.MonsterHealthBeforeHit / (float)monsterDescriptor.Health;
		float progressNow = (monsterBattleReport.MonsterHealthBeforeHit - monsterBattleReport.MonsterHealthDelta) / (float)monsterDescriptor.Health;
		float progressDelta = progressBefore - progressNow;

		_sliderLifeProgressBefore.value = progressBefore;

		_sliderLifeProgressCurrent.value = progressNow;
		_textProgressText.text = $"{progressBefore.ToPersentString()}<color=#BD543FFF>(-{progressDelta.ToPersentString()})</color>";
	}

	/// <summary>
	/// Data that is not a KingdomLocation is ignored.
	/// </summary>
	public void GoToLocation(object obj)
	{
		if (obj is KingdomLocation)
		{
			((KingdomLocation)obj).Open();
		}

	}
}
