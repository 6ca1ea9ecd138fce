/*
 * Shows one troop row in a report, either as losses against a total or as a plain reinforcement
 * count. Init writes the text "loss/total", coloring the loss part only when there are losses. It
 * puts "?" in place of the total and shows a default sprite when the total is hidden. The slider
 * shows the lost fraction.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Scripts;

public class PersonalReportTroopItem : MonoBehaviour
{
    [SerializeField]
    private Color _colorNormal;
    [SerializeField]
    private Color _colorDefault;
    [SerializeField]
    private Color _colorLoss;

    [SerializeField]
    private Text _textCount;
    [SerializeField]
    private Slider _sliderCount;
    [SerializeField]
    private Image _imageTroop;
    [SerializeField]
    private Sprite _defaultSprite;

    public void Init(CombatUnitType unitType, ulong survive, ulong loss, bool showTotal)
    {
        // The default sprite is used only when the total is hidden and nothing was lost. In every
        // other case the unit's own icon is loaded.
        _imageTroop.Set(!showTotal && loss == 0 ? ResourceProvider.GetSprite(_defaultSprite) : IconPreloader.LoadIcon(unitType));
        ulong total = survive + loss;

        _textCount.text = String.Format("<color={0}>{1}/</color><color={2}>{3}</color>",
            loss == 0 ? _colorDefault.ToRGBHex() : _colorLoss.ToRGBHex(),
            loss.ToResourceString(true),
            showTotal ? _colorNormal.ToRGBHex() : _colorDefault.ToRGBHex(),
            showTotal ? total.ToResourceString(true) : "?");

        // For example, survive 300 and loss 100 give total 400, so the slider reads 0.25. With
        // both at zero, 0/0 gives NaN, which is turned into 0. A hidden total always gives 0.
        float part = showTotal ? (float)loss / total : 0;
        if (float.IsNaN(part))
            part = 0;
        _sliderCount.value = part;
    }

    /// <summary>
    /// A reinforcement row shows only the count, in the normal color with comma grouping, and
    /// empties the slider.
    /// </summary>
    public void InitReinforcement(CombatUnitType unitType, ulong count)
    {
        _imageTroop.Set(IconPreloader.LoadIcon(unitType));
        _textCount.text = String.Format("<color={0}>{1}</color>",
            _colorNormal.ToRGBHex(),
            count.ToCommaString());

        _sliderCount.value = 0;
    }
}
