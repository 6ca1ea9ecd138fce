/*
 * Hosts the daily quest sub-tabs in _qustList and switches between them by index. Activation
 * reopens the tab recorded in _currentState, which resets to the personal tab on close, and saves
 * this tab to the UI history. Indexed bindings turn each sub-tab's notification and completed
 * counts into badge visibility and text. Its own badge counts come from daily quest state but read
 * zero while it is active.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;

public class QuestsUnionTab : AnItemsTab
{
	/// <summary>
	/// Indexed in TabType order; ShowTab casts the index straight to TabType.
	/// </summary>
	[SerializeField] DailyQuests_Tab[] _qustList;

	enum TabType
	{
		DailyQuests_PersonalTab,
		DailyQuests_AllianceTab,
		DailyQuests_PremiumTab
	}

	TabType _currentState;
	
	[Binding.Bindable(ReturnType = typeof(TabType))] System.Enum State { get { return _currentState; } }

	bool _isActive;

	[Binding.Bindable]
	public bool ShowNotification(int index)
	{
		var tab = _qustList[index];
		return tab.GetNotificationsCount() != 0;
	}

	[Binding.Bindable]
	public string NotificationCount(int index)
	{
		// Raising ShowNotification here refreshes badge visibility whenever the count text is
		// read.
		RaisePropertyChanged("ShowNotification");
		var tab = _qustList[index];
		uint countNotifications = tab.GetNotificationsCount();
		return countNotifications.ToString();
	}

	[Binding.Bindable]
	public bool ShowCompletedNotification(int index)
	{
		var tab = _qustList[index];
		uint countNotifications = tab.GetCompletedNotificationsCount();
		return countNotifications != 0;
	}

	[Binding.Bindable]
	public string CompletedNotificationCount(int index)
	{
		RaisePropertyChanged("ShowCompletedNotification");
		var tab = _qustList[index];
		uint countNotifications = tab.GetCompletedNotificationsCount();
		return countNotifications.ToString();
	}

	public override uint GetNotificationsCount()
	{
		var count = (uint)	Game.State.DailyQuests.TotalCountQuests;
		// For example, 5 daily quests read 5 while the tab is inactive and 0 while it is active.
		return _isActive ? 0 : count;
	}

	public override uint GetCompletedNotificationsCount()
	{
		var count = (uint)	Game.State.DailyQuests.TotalCountCompletedQuests;
		return _isActive ? 0 : count;
	}

	public override void Open(object activeTab = null)
	{
		OpenWindow(activeTab);
	}

	protected override void ActivateCore(object data)
	{
		_isActive = true;
		int tab = (int)_currentState;
		ShowTab(tab);
		Game.UI.Manager.SaveCurrentTabToHistory(this);
	}

	public void ShowTab(int index)
	{
		// The state is updated before the null check, so an empty slot still changes the bound
		// state.
		_currentState = (TabType)index;
		var currentGO = _qustList[index];
		if(currentGO == null)
		{
			return;
		}

		// Places the sub-tab in this tab's items container under the same parent window before
		// activating it.
		currentGO.SetParentWindow (this.ParentWindow, this.ItemsContainer.transform);
		currentGO.Activate ();
		RebindAll();
	}

	protected override void DeactivateCore()
	{
		_isActive = false;
		Game.UI.Manager.AddDataToWindowStorage(WindowId.Quests, 2);
	}

	protected override void OnClose()
	{
		_currentState = TabType.DailyQuests_PersonalTab;
	}

	public override void PopupWillShown()
	{
		// A popup runs the deactivation path, which clears _isActive so the badges count again.
		DeactivateCore ();
	}
}
