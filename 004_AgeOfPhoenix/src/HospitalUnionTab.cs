/*
 * Hosts one of two hospital sub-tabs (resurrection or healing) inside its items container and
 * exposes the selection as a bindable enum State. Activation re-shows the last selected sub-tab,
 * and closing resets the selection to resurrection.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

public class HospitalUnionTab : AnItemsTab
{
    private enum TabType
    {
        HospitalResurrectionTab = 0,
        HospitalHealingTab = 1
    }

    private TabType _currentState;

    [Binding.Bindable(ReturnType = typeof(TabType))]
    private System.Enum State
    {
        get { return _currentState; }
    }

    protected override void ActivateCore(object data)
    {
        ShowTab((int)_currentState);
    }

    public void ShowTab(int index)
    {
        _currentState = (TabType)index;

        // Index 0 (resurrection) maps to hospital tab 2; any other index maps to tab 1.
        var shownTab = Game.UI.GetTab(WindowId.Hospital, index == 0 ? 2 : 1);

        // If no tab is found, the state has already changed but nothing is rebound.
        if (shownTab == null) return;

        shownTab.SetParentWindow(ParentWindow, ItemsContainer.transform, false);
        shownTab.Activate(false);

        RebindAll();
    }

    protected override void DeactivateCore()
    {
        Game.UI.Manager.SaveCurrentTabToHistory(this);
    }

    protected override void OnClose()
    {
        // Resets so the next opening starts on resurrection.
        _currentState = TabType.HospitalResurrectionTab;
    }
}
