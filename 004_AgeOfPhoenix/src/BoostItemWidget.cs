/*
 * Presents one boost value as a bindable row showing its icon, name, signed value and kind icon,
 * plus a progress pair and text for upgrade boosts. Each of the two Initialize overloads stores
 * the value and triggers a full rebind. The upgrade overload also keeps the typed references that
 * the progress and capacity branches test for null.
 */
using Binding;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using UnityEngine;

public class BoostItemWidget : APropertyBindableBehaviour
{
    private SimpleBoostValue _boost;
    private UpgradeBoostValue _boostUpgrade;
    private CapacityBoostValue _boostCapacity;

    [Bindable]
    private AsyncSprite BoostIcon
    {
        get
        {
            return GetBoostIcon();
        }
    }

    [Bindable]
    private string BoostName
    {
        get
        {
            return GetBoostName();
        }
    }

    [Bindable]
    private string BoostValue
    {
        get
        {
            return _boost.GetSignStringValue();
        }
    }
    
    [Bindable]
    private AsyncSprite BoostValueIcon
    {
        get
        {
            var iconName = BoostKindImages.GetSpriteName(_boost.Kind);
            return ResourceProvider.GetSprite(iconName);
        }
    }

    [Bindable]
    private string BoostValuesSum
    {
        get
        {
            return string.Empty;
        }
    }

    [Bindable]
    private bool BoostValueIsIcon
    {
        get
        {
            // Kinds whose name ends in "Flag" are shown as an icon instead of a number.
            return _boost.Kind.ToString().EndsWith("Flag");
        }
    }

    [Bindable]
    private bool BoostHaveProgress
    {
        get {
            // Progress is shown only for upgrade boosts whose HaveProgress is true.
            return _boostUpgrade != null && _boostUpgrade.HaveProgress;
        }
    }

    [Bindable]
    private float ProgressValueCurrent
    {
        get {
            return _boostUpgrade == null ? 0 : _boostUpgrade.ProgressCurrent;
        }
    }


    [Bindable]
    private float ProgressValueNext
    {
        get
        {
            return _boostUpgrade == null ? 0 : _boostUpgrade.ProgressNext;
        }
    }

    [Bindable]
    private string ProgressStringValue
    {
        get {
            return _boostUpgrade == null ? string.Empty : _boostUpgrade.StringValue;
        }
    }


    public void Initialize(SimpleBoostValue boost)
    {
        _boost = boost;

        MakeBindReadyAndRebindAll();
    }

    public void Initialize(UpgradeBoostValue boost)
    {
        _boost = boost;
        _boostUpgrade = boost;
        // Set only when the upgrade boost is a capacity boost; otherwise null, so the name and
        // icon fall back to the kind.
        _boostCapacity = boost as CapacityBoostValue;

        MakeBindReadyAndRebindAll();
    }

    private string GetBoostName()
    {
        // Capacity boosts take their name from a key built on the building, e.g. Farm gives the
        // term FarmResourceCapacity.
        if (_boostCapacity != null)
        {
            return I2.Loc.ScriptLocalization.Get(string.Format("{0}ResourceCapacity", _boostCapacity.Building));
        }

        var res = _boost.GetLocalizedName();

        if (_boostUpgrade != null)
        {
            // For LevelValue kinds the localized name is a format string, and the next value fills
            // its placeholder.
            if (_boostUpgrade.Kind.ToString().EndsWith("LevelValue"))
            {
                res = string.Format(res, _boostUpgrade.ValueNext);
            }
        }
        return res;
    }
    
    private AsyncSprite GetBoostIcon()
    {
        var iconName = BoostKindImages.GetSpriteName(_boost.Kind);

        // The capacity icon, chosen per building, replaces the kind icon.
        if (_boostCapacity != null)
        {
            iconName = _boostCapacity.GetBoostIconName();
        }

        return IconPreloader.LoadExternalSprite(iconName);
    }
}
