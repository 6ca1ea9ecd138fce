/*
 * Fills a compact hero card from a HeroInfo and an XP value: avatar, level, progress bar, and
 * within-level XP with a green gain. The align vector picks whether the name shows in the own slot
 * or the enemy slot. A null hero returns at once and leaves the card as it was.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;
using UnityEngine.UI;

public class PersonalReportHeroInfoShort : MonoBehaviour
{
	[SerializeField]
	private Image _imageHeroAvatar;
	[SerializeField]
	private Text _textHeroName;
	[SerializeField]
	private Text _textEnemyHeroName;
	[SerializeField]
	private Text _textLevel;
	[SerializeField]
	private Text _textExperience;
	[SerializeField]
	private Slider _sliderExperience;

    private HeroInfo _heroInfo;

	public void Init(HeroInfo heroInfo, ulong exp, long delta = 0, Vector2 align = new Vector2())
	{
        if (heroInfo == null)
        {
            return;
        }

		// The default zero vector leaves both name texts untouched. Left shows the own-hero text
		// and right shows the enemy one, each hiding the other; any other direction changes
		// neither.
		if (align != new Vector2())
		{
			if (align == Vector2.left)
			{
				_textHeroName.gameObject.SetActive(true);
				_textHeroName.text = heroInfo.NameInfo.Name;
				_textEnemyHeroName.gameObject.SetActive(false);
			}

			if (align == Vector2.right)
			{
				_textEnemyHeroName.gameObject.SetActive(true);
				_textEnemyHeroName.text = heroInfo.NameInfo.Name;
				_textHeroName.gameObject.SetActive(false);
			}
		}

		_imageHeroAvatar.Set(IconPreloader.LoadHeroAvatar(heroInfo));

		_textLevel.text = heroInfo.Level.ToString();
		_sliderExperience.value = heroInfo.GetXpProgress(exp);

		// Delta defaults to 0, so callers that pass no gain still get the green suffix, showing a
		// zero gain.
		_textExperience.text = $"{heroInfo.GetXpOnLevel(exp).ToCommaString()}<color=#59C400FF>(+{delta.ToCommaString()})</color>";
	}
}
