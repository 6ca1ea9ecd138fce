/*
 * Shows one active booster card: its item icon, description, timer progress and remaining time.
 * Init looks up the timer by the card's TimerId, wraps BoosterId as an ItemId, then rebinds. Every
 * bound property reads these two fields, so Init must run first.
 */
using UnityEngine;

using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;

public class GenericBoostTimerWidget : Binding.APropertyBindableBehaviour
{
	TimerInfo _timerInfo;
	ItemId _item;

	[Binding.Bindable]
	AsyncSprite BoostIcon
	{
		get
		{
			return IconPreloader.LoadIcon(_item, false);
		}
	}

	[Binding.Bindable]
	float TimerProgress
	{
		get
		{
			return (float)_timerInfo.Progress(Game.TimeSource);
		}
	}

	[Binding.Bindable]
	string TimerText
	{
		get
		{
			return _timerInfo.SecondsToFinish(Game.TimeSource.Now).ToTimeString();
		}
	}

	[Binding.Bindable]
	string BoostDescription
	{
		get
		{
			return _item.GetLocalizedDescription();
		}
	}

	public void Init(ActiveBoosterCardData boost)
	{
		_timerInfo = Timers.GetTimerInfo(boost.TimerId);
		_item = new ItemId(boost.BoosterId);
		MakeBindReadyAndRebindAll();
	}
}
