/*
 * Shows a single auto-heal queue entry: a countdown timer, one troop widget per unit being healed,
 * and a detail panel that expands and collapses with tweened rotation, scale and fade. Init fills
 * everything and opens the panel.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
using Binding;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using frame8.Logic.Misc.Other.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

public class HealingQueueItem : APropertyBindableBehaviour
{
	[SerializeField]
	private TimerWidget _timerWidget;
	[SerializeField]
	private Transform _troopsContainer;
	[SerializeField]
	private TroopItem _troopItem;
	[SerializeField, Header("For anims")]
	private Transform _arrow;
	[SerializeField]
	private CanvasGroup _detailedInfo;
	[SerializeField]
	private CanvasGroup _frame;
	[SerializeField]
	private ScalableVerticalLayoutGroup _verticalLayout;

	AutoHealArmyData _data;
	bool _isFullViewOpened;

	/// <summary>
	/// Always binds a null timer; the countdown is driven through _timerWidget instead.
	/// </summary>
	[Bindable]
	TimerInfo Timer { get { return null; } }

	public void Init(AutoHealArmyData data)
	{
		_data = data;
		_timerWidget.Initialize(data.TimerId);
		FillUnits(); 
		// OpenFullView toggles, so on a fresh item (flag false) this call opens the panel.
		OpenFullView();
	}

	void FillUnits()
	{
		// Existing rows are removed before the template is cloned, so repeated Init calls do not
		// accumulate troops.
		_troopsContainer.ClearChilds();
		foreach (var unit in _data.InProgress.Troops)
		{
			var unitItem = Instantiate(_troopItem, _troopsContainer, false);
			unitItem.Initialize(unit, true);
			unitItem.gameObject.SetActive(true);
		}
	}

	public void Boost()
	{
		_timerWidget.Boost();
	}

	public void OpenFullView()
	{
		_isFullViewOpened = !_isFullViewOpened;

		// Killing running tweens first lets rapid toggles restart from the current pose without
		// competing animations.
		_arrow.DOKill();
		// Vector3.back times 90 gives a z angle of -90 when closed and +90 when open.
		_arrow.DORotate(Vector3.back * 90 * (_isFullViewOpened ? -1 : 1), 0.3f).SetEase(Ease.InOutSine);

		_detailedInfo.DOKill();
		// The layout group updates on every tween step so sibling entries move with the shrinking
		// or growing panel.
		_detailedInfo.transform.DOScaleY(_isFullViewOpened ? 1 : 0, 0.3f).OnUpdate(_verticalLayout.UpdateGroup);
		_detailedInfo.DOFade(_isFullViewOpened ? 1 : 0, 0.15f).SetEase(_isFullViewOpened ? Ease.InOutCirc : Ease.InOutSine);

		_frame.DOKill();
		_frame.DOFade(_isFullViewOpened ? 1 : 0, 0.15f).SetEase(_isFullViewOpened ? Ease.InOutCirc : Ease.InOutSine);
	}
}
