/*
 * Binds one day slot of the daily bonus week, with _dayIndex counted from 1. Init must run before
 * any binding, since every bound property reads the shared DailyBonusesData.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class DailyBonusItem : APropertyBindableBehaviour
{
	[SerializeField] private int _dayIndex;
	[SerializeField] private Vector3 _initialLightingEuler;
	private DailyBonusesData _dailyBonusesData;

	[Bindable]
	private bool IsDayClaimed
	{
		get
		{
			// Days before the current day count as claimed.
			return _dayIndex < _dailyBonusesData.CurrentDay;
		}
	}

	[Bindable]
	private AsyncSprite DailyIcon
	{
		get
		{
			// Descriptors are laid out seven per week, so day 3 of week 2 reads index 2 + 7 = 9.
			// The icon comes from the first slot of that day's loot.
			string lootId = Game.Data.GetAllDailyBonusDescriptors()[_dayIndex - 1 + (_dailyBonusesData.CurrentWeek - 1) * 7].LootId;
			return IconPreloader.LoadIcon(new ItemId(Game.Data.GetLootContainer(lootId).Slots[0].InventoryItemId));
		}
	}

	[Bindable]
	private Color IconColor
	{
		get
		{
			// Days after the current one are tinted grey.
			return _dailyBonusesData.CurrentDay < _dayIndex ? new Color(0.75f, 0.75f, 0.75f) : Color.white;
		}
	}

	[Bindable]
	private Quaternion LightingRotation
	{
		get
		{
			// On day 7, every slot's lighting is turned by 60 degrees less around z than its
			// initial euler angles.
			if(_dailyBonusesData.CurrentDay == 7)
			{
				Vector3 euler = _initialLightingEuler;
				euler.z -= 60;
				return Quaternion.Euler(euler);
			}
			return Quaternion.Euler(_initialLightingEuler);
		}
	}

	public int DayIndex
	{
		get
		{
			return _dayIndex;
		}
	}

	public void Init(DailyBonusesData dailyBonusesData)
	{
		_dailyBonusesData = dailyBonusesData;
		MakeBindReadyAndRebindAll();
	}
}
