/*
 * Hosts the main and invader skill tree tabs in one window and remembers which one is shown.
 * ActivateCore opens the tab passed as an int in data, or else the last one shown. OnClose resets
 * the choice to the main tree.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class HeroSkillsUnionTab : AnItemsTab
{
    private enum TabType
    {
        HeroMainSkillsTreeTab,
        HeroInvaderSkillsTreeTab
    }
        
    private TabType _currentState;

    [Binding.Bindable(ReturnType = typeof(TabType))]
    private Enum State
    {
        get
        {
            return _currentState;
        }
    }

    public void Open(object activeTab = null)
    {
        OpenWindow(activeTab);
    }

    protected override void ActivateCore(object data)
    {
        int tabToOpen = (int)_currentState;
        if(data != null && data is int)
        {
           tabToOpen = (int)data;
        }
            
        ShowTab(tabToOpen);
    }

    public void ShowTab(int index)
    {
        // TabType values double as the indices passed to GetTab. The state is stored even when no
        // tab exists for that index.
        _currentState = (TabType)index;

        var newTab = Game.UI.GetTab(WindowId.HeroSkills, index);
        if(newTab == null)
            return;

        newTab.SetParentWindow(ParentWindow, ItemsContainer.transform);
        newTab.Activate();

        RebindAll();
    }
        
    protected override void DeactivateCore()
    {
        Game.UI.Manager.SaveCurrentTabToHistory(this);
    }

    protected override void OnClose()
    {
        _currentState = TabType.HeroMainSkillsTreeTab;
    }

    /// <summary>
    /// Showing a popup saves this tab to history, just as a deactivation does.
    /// </summary>
    public override void PopupWillShown()
    {
        DeactivateCore();
    }
}
