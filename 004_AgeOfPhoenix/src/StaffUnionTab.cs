/*
 * Hosts the Staff window's three sub-tabs and remembers which one is showing. ShowTab records the
 * chosen TabType, looks up the matching tab and parents it under this tab's items container.
 * Activation reopens the remembered tab, deactivation saves this tab to history, and closing
 * resets the choice to the first tab.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class StaffUnionTab : AnItemsTab
{
    
    #region Events and Enums
    private enum TabType
    {
        StaffTroopsInfoTab,
        StaffMarchesTab,
        StaffGarrisonTab
    }

    #endregion

    #region Fields

    private TabType _currentState;

    #endregion
    
    
    #region Constructor

    public StaffUnionTab()
    {
    }

    #endregion

    #region Binding properties

    [Binding.Bindable(ReturnType = typeof(TabType))]
    private Enum State
    {
        get { return _currentState; }
    }
    #endregion
    
    #region Public methods

    protected override void ActivateCore(object data)
    {
        ShowTab((int) _currentState);
    }

    public void ShowTab(int index)
    {
        _currentState = (TabType) index;

        // Tab numbers here start at 1 while TabType starts at 0, so index 1 (StaffMarchesTab) asks
        // for tab 2.
        var tab = Game.UI.GetTab(WindowId.Staff, index + 1);
        if (tab == null)
            return;
            
        tab.SetParentWindow(ParentWindow, ItemsContainer.transform);
        tab.Activate();
        RebindAll();
    }

    protected override void DeactivateCore()
    {
        Game.UI.Manager.SaveCurrentTabToHistory(this);
    }

    protected override void OnClose()
    {
        _currentState = TabType.StaffTroopsInfoTab;
    }


    #endregion

}
