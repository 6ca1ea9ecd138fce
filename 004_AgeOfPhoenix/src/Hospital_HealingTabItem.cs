/*
 * One hospital row: it holds a troop's amount, the player's selection and an upper limit for the
 * slider, and reports slider moves to its owner through OnCountChange. The owning tab sets the
 * limit with SetSliderRightLimit, and both slider and text input clamp to it before storing the
 * selection and rebinding.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Hospital_HealingTabItem : APropertyBindableBehaviour
{
    /// <summary>
    /// Set by the owning tab; raised after a slider move is stored and before rebinding.
    /// </summary>
    public Action<Slider> OnCountChange;
    ulong _rightLimitValue;

    #region Properties
    public ulong AmountToHeal { get; private set; }
    
    public ulong SelectedToHeal { get; private set; }

    [Bindable]
    string WarriorName
    {
        get { return CurrentTroop.CombatUnitType.GetLocalizedName(); }
    }

    [Bindable]
    AsyncSprite WarriorSprite
    {
        get { return IconPreloader.LoadIcon(CurrentTroop.CombatUnitType); }
    }

    public Troop CurrentTroop { get; private set; }

    #region AvailableCount
    [Bindable]
    [BindableDesc("you have : {0}")]
    string AvailableCount(string localizationId)
    {
        return string.Format(I2.Loc.ScriptLocalization.Get(localizationId), AmountToHeal.ToCommaString());
    }

    /// <summary>
    /// Formats the localized text with an empty value, so the label carries no number;
    /// AvailableCountValue supplies it separately.
    /// </summary>
    [Bindable]
    string AvailableCountText(string localizationId)
    {
        return string.Format(I2.Loc.ScriptLocalization.Get(localizationId), string.Empty);
    }

    [Bindable]
    string AvailableCountValue
    {
        get { return AmountToHeal.ToCommaString(); }
    }
    #endregion 

    [Bindable]
    string SelectedCount
    {
        get { return SelectedToHeal.ToCommaString(); }
        set
        {
            long count;
            long.TryParse(value, out count);
            // Unparsable text becomes 0. Typed values are clamped between zero and the right limit.
            SetSliderSelected((ulong)Mathf.Clamp(count, 0f, RightLimitValue));
        }
    }

    [Bindable]
    float SelectedSladerValue
    {
        get { return SelectedToHeal; }
    }

    /// <summary>
    /// The slider's maximum is the full amount, even when the right limit is lower.
    /// </summary>
    [Bindable]
    float MaxSladerValue
    {
        get { return AmountToHeal; }
    }

    public ulong RightLimitValue
    {
        get
        {
            return _rightLimitValue;
        }
        set
        {
            _rightLimitValue = value;
        }
    }
    #endregion

    public void Initialize(Troop troop, ulong healingCount)
    {
        CurrentTroop = troop;
        AmountToHeal = troop.Amount;
        // The limit starts at the full amount until the owner narrows it.
        _rightLimitValue = AmountToHeal;
        SelectedToHeal = healingCount;

        RebindAll();
    }

    public void OnCountSliderChangeValue(Slider sender)
    {
        // Values at or above the limit are pulled back to it, so the slider cannot pass the limit
        // even though its maximum is higher.
        if (sender.value >= RightLimitValue)
        {
            sender.value = RightLimitValue;
        }
        SelectedToHeal = (ulong)sender.value;

        if (OnCountChange != null)
        {
            OnCountChange(sender);
        }
        RebindAll();
    }

    /// <summary>
    /// If the row's unselected remainder fits in the room, the row may reach its full amount;
    /// otherwise it may add only the room. For example, amount 100, 40 selected and room 25 give a
    /// limit of 65.
    /// </summary>
    public void SetSliderRightLimit(ulong _remainCount)
    {
        if (AmountToHeal - SelectedToHeal <= _remainCount)
        {
            RightLimitValue = AmountToHeal;
        }
        else
        {
            RightLimitValue = SelectedToHeal + _remainCount;
        }
    }

    /// <summary>
    /// Does not raise OnCountChange, so the owner's totals are not recomputed by this call.
    /// </summary>
    public void SetSliderSelected(ulong count)
    {
        SelectedToHeal = count;
        RebindAll();
    }

    public void OnKillClick()
    {
        UI.OpenPopup(PopupId.KillWoundedPopUp, CurrentTroop);
    }
}
