/*
 * Drives one row of the resurrection list, holding one dead troop type, the amount available, the
 * chosen amount and gold prices for display. The owning tab calls Initialize with the troop and a
 * per-unit cost, then listens on OnCountChange. A slider move sets the selection, fetches the
 * exact gold price for that count and notifies the tab before the row rebinds.
 */
using System;

using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;

using UnityEngine;
using UnityEngine.UI;

using Binding;

public class Hospital_ResurrectionTabItem : APropertyBindableBehaviour
{
    /// <summary>
    /// Raised after the selection and its total cost are updated from the slider, so listeners read
    /// the new values.
    /// </summary>
    public Action OnCountChange;

    [Bindable]
    private string WarriorName
    {
        get
        {
            return CurrentTroop.CombatUnitType.GetLocalizedName();
        }
    }

    [Bindable]
    private AsyncSprite WarriorSprite
    {
        get
        {
            return IconPreloader.LoadIcon(CurrentTroop.CombatUnitType);
        }
    }

    [Bindable]
    private string ResurrectCostPerUnitInGold
    {
        get
        {
            return UnitCostToResurrectInGold.ToCommaString();
        }
    }

    [Bindable]
    private string ResurrectCostTotalInGold
    {
        get
        {
            return TotalCostToResurrectInGold.ToCommaString(); ;
        }
    }

    [BindableDesc("you have : {0}")]
    [Bindable]
    private string AvailableCount(string localizationId)
    {
        // Fills the localized template's placeholder with the available amount, as in the declared
        // sample text.
        return string.Format(I2.Loc.ScriptLocalization.Get(localizationId), AmountToResurrect.ToCommaString());
    }

    [Bindable]
    private string AvailableCountText(string localizationId)
    {
        // Formats the template with an empty string so only the label text remains, for layouts
        // that show the number separately through AvailableCountValue.
        return string.Format(I2.Loc.ScriptLocalization.Get(localizationId), string.Empty);
    }

    [Bindable]
    private string AvailableCountValue
    {
        get
        {
            return AmountToResurrect.ToCommaString();
        }
    }

    [Bindable]
    private string SelectedCount
    {
        get
        {
            return (SelectedToResurrect).ToCommaString(); 
        }
        set
        {
            // Unparsable or negative input becomes 0; larger input clamps to the available amount.
            long result;
            long.TryParse(value, out result);
            // The comparison stays in whole numbers so large counts keep their exact value.
            SelectedToResurrect = result <= 0 ? 0UL : Math.Min((ulong)result, AmountToResurrect);
            // This notification moves the slider to the clamped value after typed input.
            RaisePropertyChanged("SelectedSlider");
        }
    }

    [Bindable]
    private float SelectedSlider
    {
        get
        {
            return SelectedToResurrect;
        }
    }

    [Bindable]
    private float MaxValueSlider
    {
        get
        {
            // The slider runs from zero to the available amount, so each slider value maps
            // directly to a unit count.
            return AmountToResurrect;
        }
    }

    public ulong AmountToResurrect { get; private set; }

    public ulong SelectedToResurrect { get; private set; }

    public float UnitCostToResurrectInGold { get; private set; }

    public ulong TotalCostToResurrectInGold { get; private set; }

    public Troop CurrentTroop { get; private set; }

    public void Initialize(Troop troop, float costInGold)
    {
        CurrentTroop = troop;
        AmountToResurrect = troop.Amount;
        UnitCostToResurrectInGold = costInGold;
        RebindAll();
    }

    public void OnCountSliderChangeValue(Slider sender)
    {
        // The float slider value is truncated to a whole count.
        SelectedToResurrect = (ulong)sender.value;
        // The price is requested for the exact selected count rather than derived from the
        // per-unit estimate.
        ValidationResult result = Game.RequirementsManager.ValidateCombatUnitRequirementForResurrect(new System.Collections.Generic.List<Troop> { new Troop(CurrentTroop.CombatUnitType, SelectedToResurrect) }, TimeSource.Now);
        TotalCostToResurrectInGold = result.GoldPrice;
        if (OnCountChange != null)
        {
            OnCountChange();
        }
        RebindAll();
    }

    public void SelectAll()
    {
        // Sets the selection to everything available and rebinds this row only.
        SelectedToResurrect = AmountToResurrect;
        RebindAll();
    }
}
