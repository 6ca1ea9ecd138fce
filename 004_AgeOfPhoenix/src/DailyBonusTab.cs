/*
 * Shows the daily bonus week. Each DailyBonusItem is initialised with the chest manager's daily
 * data, the current-day marker and claim button are moved onto the current day, and the reward
 * list for a selected day is rebuilt from its loot container slots. _dayObjects must be ordered so
 * that element i holds day i + 1, since day numbers index it directly. Claiming checks in, drops
 * the widget pool and goes back.
 */
using System.Collections.Generic;
using Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;
using ATab = AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.ATab;

public class DailyBonusTab : ATab
{
	#region Public Enums
	/// <summary>
	/// Bound state of the selected day, relative to the current day and to whether today's check-in
	/// is done.
	/// </summary>
	public enum DailyBonusSelectedDayInWeek
	{
		Past,
		Present,
		PresentAndClaimed,
		Future
	}

	#endregion

	#region Serialized Fields
	[SerializeField] private GenericItemWidget _rewardPrefab;
	[SerializeField] private GenericItemHint _hintPrefab;
	[SerializeField] private Transform _rewardsContainer;
	[SerializeField] private Transform _currentDayActive;
	[SerializeField] private Transform _chosenDayFrame;
	[SerializeField] private Transform _claimButton;
	[SerializeField] private float _dailyButtonPositionYShift;
	#endregion
	[SerializeField] private List<DailyBonusItem> _dayObjects;

	#region Private Fields
	private GenericItemHint _rewardHint;
	private Utils.PrefabPoolFactory<GenericItemWidget> _rewardPrefabsPool;
	private DailyBonusesData _dailyBonusData;
	private int _selectedDay;
	#endregion

	#region Properties

	[Bindable]
	private string RewardTitle
	{
		get
		{
			return string.Format(I2.Loc.ScriptLocalization.DailyBonusRewardTitle, _selectedDay);
		}
	}

	[Bindable(typeof(DailyBonusSelectedDayInWeek))]
	private System.Enum SelectedDayInWeek
	{
		get
		{
			if(_selectedDay < _dailyBonusData.CurrentDay)
			{
				return DailyBonusSelectedDayInWeek.Past;
			}
			if(_selectedDay == _dailyBonusData.CurrentDay)
			{
				// Present means today's check-in is still open; PresentAndClaimed means it has
				// been done.
				return _dailyBonusData.CanCheckInToday
					? DailyBonusSelectedDayInWeek.Present
					: DailyBonusSelectedDayInWeek.PresentAndClaimed;
			}
			if(_selectedDay > _dailyBonusData.CurrentDay)
			{
				return DailyBonusSelectedDayInWeek.Future;
			}
			return DailyBonusSelectedDayInWeek.PresentAndClaimed;
		}
	}

	private GenericItemHint RewardHint
	{
		get
		{
			// Created on first use and reused afterwards.
			return _rewardHint ?? (_rewardHint = Instantiate(_hintPrefab));
		}
	}

	#endregion

	#region Unity Callbacks

	public override void Open()
	{
		OpenWindow();
	}

	protected override void ActivateCore(object data)
	{
		_dailyBonusData = Game.State.ChestManager.DailyBonusesData;

		foreach(DailyBonusItem item in _dayObjects)
		{
			item.Init(_dailyBonusData);
		}
		// CurrentDay is counted from 1, so day 1 is element 0.
		DailyBonusItem current = _dayObjects[_dailyBonusData.CurrentDay - 1];
		SetCurrentDayUI(current.transform);
		// The current day starts as the selected day, which fills the reward list before the tab
		// is shown.
		ChooseAnotherDay(current);
		gameObject.SetActive(true);
	}
	#endregion

	#region Public Methods
	public void ChooseAnotherDay(DailyBonusItem dayObject)
	{
		_selectedDay = dayObject.DayIndex;
		_dayObjects[_selectedDay - 1].transform.AddChild(_chosenDayFrame);
		_chosenDayFrame.localPosition = Vector3.zero;

		// Uses the same seven-per-week layout as DailyBonusItem, so day 5 of week 1 reads index 4.
		string lootId = Game.Data.GetAllDailyBonusDescriptors()[_selectedDay - 1 + (_dailyBonusData.CurrentWeek - 1) * 7].LootId;
		if(_rewardPrefabsPool == null)
		{
			_rewardPrefabsPool = new Utils.PrefabPoolFactory<GenericItemWidget>(_rewardPrefab);
		}
		// The previous day's widgets return to the pool before the new day's rewards are created.
		_rewardPrefabsPool.ReleaseAll();
		RewardHint.gameObject.SetActive(false);
		foreach(SlotItem slotItem in Game.Data.GetLootContainer(lootId).Slots)
		{
			// Declared inside the loop, so each click handler captures its own item.
			var item = new ItemId(slotItem.InventoryItemId);
			GenericItemWidget itemWidget = _rewardPrefabsPool.Instantiate(_rewardsContainer);
			itemWidget.Init(slotItem);
			itemWidget.Click += () =>
			{
				// Each click creates a new hint instance rather than reusing RewardHint.
				GenericItemHint rewardHint = Instantiate(_hintPrefab);
				rewardHint.Show(item, itemWidget.transform, 1);
			};
			itemWidget.gameObject.SetActive(true);
		}

		MakeBindReadyAndRebindAll();
	}

	public void CheckInAndClaim()
	{
		Game.State.ChestManager.CheckIn();
		_rewardPrefabsPool.Dispose();
		// Cleared so that the next ChooseAnotherDay builds a new pool.
		_rewardPrefabsPool = null;
		Game.UI.Manager.Back();
	}
	#endregion

	private void SetCurrentDayUI(Transform dailyBonusItem)
	{
		dailyBonusItem.AddChild(_currentDayActive);
		_currentDayActive.localPosition = Vector3.zero;
		dailyBonusItem.AddChild(_claimButton);
		_claimButton.localPosition = new Vector3(0, _dailyButtonPositionYShift, 0);
		// The claim button is shown only while today's check-in is still available.
		_claimButton.gameObject.SetActive(_dailyBonusData.CanCheckInToday);
	}
}
