/*
 * Shows the hero's avatar, name, level, experience gained and energy spent in a monster battle
 * report. Other report kinds return before anything is set. Init stores the report in _report, and
 * the two private helpers read it, so they work only after Init has passed the kind check.
 * GetCurrentHeroLevel decides whether the battle's XP stayed within the start level, and that
 * choice selects between a partial progress bar and a full bar with the pre-battle XP.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportHeroInfo : MonoBehaviour
{
	[SerializeField]
	private Image _imageHeroAvatar;
	[SerializeField]
	private Text _textHeroName;
	[SerializeField]
	private Text _textLevel;
	[SerializeField]
	private Text _textExperience;
	[SerializeField]
	private Slider _sliderExperience;
	[SerializeField]
	private Text _textEnergy;
	[SerializeField]
	private Slider _sliderEnergyBefore;
	[SerializeField]
	private Slider _sliderEnergyAfter;

	private ReportWrapper _report = null;

	public void Init(ReportWrapper report)
	{
		if ((ReportKind)report.ReportKind != ReportKind.MonsterReportKind)
		{
			return;
		}
		_report = report;

		uint startLevel = _report.GetHeroStartLevel();
		uint currentLevel = GetCurrentHeroLevel();

		var heroInfo = _report.GetHeroInfo();
		_imageHeroAvatar.Set(IconPreloader.LoadHeroAvatar(heroInfo));
		_textHeroName.text = heroInfo.NameInfo.Name;
		_textLevel.text = heroInfo.Level.ToString();
		
		// If the level is the same before and after, the slider shows progress using the
		// post-battle XP, and the text shows the within-level XP before the battle plus the gain
		// in green. A level-up fills the bar instead.
		if (startLevel == currentLevel)
		{
			_sliderExperience.value = heroInfo.GetXpProgress(report.GetTotalHeroXp() + (ulong)_report.GetHeroXpDelta());
			_textExperience.text = $"{heroInfo.GetXpOnLevel(report.GetTotalHeroXp()).ToCommaString()}<color=#59C400FF>(+{_report.GetHeroXpDelta().ToCommaString()})</color>";
		}
		else
		{				
			_sliderExperience.value = 1;
			_textExperience.text = $"{GetXpBefore().ToCommaString()}<color=#59C400FF>(+{_report.GetHeroXpDelta().ToCommaString()})</color>";
		}

		// Example: energy 80, 20 spent and a max of 100 give bars at 0.8 and 0.6 and the text
		// 80(-20).
		var totalEnergy = report.MonsterBattleReport.Energy;
		var spentEnergy = (long)Mathf.Abs(report.MonsterBattleReport.EnergyDelta.Delta);
		// The max is at least the report's energy, so the before bar never goes past full.
		var maxEnergy = (long)Mathf.Max(State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue), totalEnergy);

		_sliderEnergyBefore.value = (float)totalEnergy / maxEnergy;
		_sliderEnergyAfter.value = (float)(totalEnergy - spentEnergy) / maxEnergy;

		_textEnergy.text = $"{totalEnergy.ToCommaString()}<color=#BD543FFF>(-{spentEnergy.ToCommaString()})</color>";
	}

	/// <summary>
	/// Walks up from the start level while the next level's total XP is at or below the XP after
	/// the battle.
	/// </summary>
	private uint GetCurrentHeroLevel()
	{
		var hero = _report.GetHeroInfo();

		// A hero already at max level returns its current level without the threshold walk.
		if (hero.IsMaxLevelReached())
		{
			return hero.Level;
		}

		uint startLevel = _report.GetHeroStartLevel();
		ulong totalXp = _report.GetTotalHeroXp() + (ulong)_report.GetHeroXpDelta();	

		// Equal XP advances, so exactly reaching a level's threshold moves to that level.
		while ((ulong)Data.GetHeroDescriptorByLevel(startLevel + 1).TotalXP <= totalXp)
		{
			startLevel++;
		}

		return startLevel;
	}

	/// <summary>
	/// Returns the XP earned inside the start level before the battle: total XP minus that level's
	/// TotalXP threshold. For example, 1250 total with a 1000 threshold gives 250.
	/// </summary>
	private long GetXpBefore()
	{
		var level = _report.GetHeroStartLevel();
		var descriptor = Data.GetHeroDescriptorByLevel(level);

		ulong xp = _report.GetTotalHeroXp();

		return (long)xp - descriptor.TotalXP;
	}
}
