/*
 * Fills one reinforcement block of a personal report from an army and an optional hero. The hero
 * section is shown and filled only when a hero is given. The troop total goes into a localized
 * sentence, and each troop in the army gets a row cloned from a template.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class PersonalReportReinfocementInfo : MonoBehaviour
{
    [SerializeField]
    private Transform _troopsContent;
    [SerializeField]
    private PersonalReportTroopItem _troopItem;
    [SerializeField]
    private Transform _heroContent;
    [SerializeField]
    private Image _imageHero;
    [SerializeField]
    private Text _textHeroName;
    [SerializeField]
    private Text _textHeroLevel;
    [SerializeField]
    private Text _textTroopsCount;

    public void Init(ArmyState army, HeroInfo hero)
    {
        // With no hero the whole hero section is hidden; its texts and avatar keep whatever they
        // held before.
        if (hero == null)
        {
            _heroContent.gameObject.SetActive(false);
        }
        else
        {
            _heroContent.gameObject.SetActive(true);
            _textHeroName.text = hero.NameInfo.Name;
            _textHeroLevel.text = string.Format(I2.Loc.ScriptLocalization.Lvl, hero.Level);
            _imageHero.Set(IconPreloader.LoadHeroAvatar(hero));
        }

        // The army count is wrapped in a color tag before it is put into the localized sentence,
        // so only the number takes that color.
        _textTroopsCount.text = string.Format(
            I2.Loc.ScriptLocalization.ReinforcementCount,
            "<color=#F1E2B4FF>" + army.Count + "</color>");

        foreach (Troop troop in army.Troops)
        {
            // Rows are added under _troopsContent on each call, and nothing here removes rows from
            // an earlier call. The clone is activated explicitly so it shows whatever the
            // template's own active state is.
            PersonalReportTroopItem item = Instantiate(_troopItem, _troopsContent, false);
            item.gameObject.SetActive(true);
            item.InitReinforcement(troop.CombatUnitType, troop.Amount);
        }
    }
}
