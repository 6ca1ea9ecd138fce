/*
 * Hosts the barracks sub-tabs inside its items container and tracks which one is shown, exposing
 * it to bindings as State.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;

public class BarracksUnionTab
            : AnItemsTab
{
    private enum TabType
    {
        TroopsTab,
        TrainingTab
    }
    
    private TabType _currentState = TabType.TroopsTab;
    
    [Binding.Bindable(ReturnType = typeof(TabType))]  
    private Enum State {get { return _currentState; }}

    public void Open(object activeTab = null)
    {
        OpenWindow(activeTab);
    }

    protected override void ActivateCore(object data)
    {
        // An int passed as activation data selects the sub-tab; otherwise the last shown sub-tab
        // is kept.
        int index = (int )_currentState;
        if (data != null && data is int )
        {
            index = (int)data;
        }

        ShowTab(index);
    }

    
    public void ShowTab(int index)
    {
        _currentState = (TabType)index;
        
        // Sub-tabs sit one position after this enum value in the barracks window, so TrainingTab
        // (1) loads tab 2.
        var tab = Game.UI.GetTab(WindowId.Barracks, index + 1);

        if (tab == null)
        {
            return;
        }
        
        tab.SetParentWindow(ParentWindow, ItemsContainer.transform);
        tab.Activate();
        
        RebindAll();
    }

    protected override void DeactivateCore()
    {
        // This also runs before a popup is shown, so the current tab is saved to history then as
        // well.
        Game.UI.Manager.SaveCurrentTabToHistory(this);
    }

    protected override void OnClose()
    {
        // Closing resets the next opening to the troops sub-tab.
        _currentState = TabType.TroopsTab;
    }

    public override void PopupWillShown()
    {
        DeactivateCore();
    }
}
