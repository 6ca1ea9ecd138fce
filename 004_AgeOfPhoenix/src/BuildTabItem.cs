/*
 * Binds one building type to a selectable build-list entry with icon, name, description and an
 * active flag, forwarding clicks to the onButtonclick delegate and exposing the type to tutorials.
 */
using Binding;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;



public class BuildTabItem : APropertyBindableBehaviour, ITutorialValueObject
{
    #region Fields
    private BuildingType _building;
    /// <summary>
    /// Assigned by the owner; may be left null, in which case clicks are ignored.
    /// </summary>
    public System.Action<BuildingType> onButtonclick;
    private bool _isActive = true;
    #endregion

    #region Properties
    [Bindable]
    AsyncSprite BuildingIcon
    {
        get
        {
            return IconPreloader.LoadIcon(_building, 1);
        }
    }

    [Bindable]
    string BuildingName
    {
        get
        {
            return _building.GetLocalizedName();
        }
    }

    [Bindable]
    string BuildingDesc
    {
        get
        {
            return _building.GetLocalizedDescription();
        }
    }

    [Bindable]
    bool ItemIsActive
    {
        get { return _isActive; }
    }

    public BuildingType Building
    {
        get
        {
            return _building;
        }
    }

    #endregion

    #region Methods
    /// <summary>
    /// Initializes the build tab item.
    /// </summary>
    /// <param name='buildingType'>
    /// Building type.
    /// </param>
    public void Initialize(BuildingType buildingType)
    {
        _building = buildingType;
        // Reset to active so a reused item does not keep an earlier inactive state.
        _isActive = true;
        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Handles a click on the building item.
    /// </summary>
    public void SelectBuildindClick()
    {
        if (onButtonclick != null)
        onButtonclick(_building);
    }

    /// <summary>
    /// Sets the item active.
    /// </summary>
    /// <param name='_active'>
    /// active
    /// </param>
    public void SetItemActive(bool _active)
    {
        _isActive = _active;
        // Only rebinds; the bindings are made ready in Initialize.
        RebindAll();
    }

    public object GetTutorialValue()
    {
        // Tutorial steps receive the building type as a boxed value.
        return _building;
    }
    #endregion
}
