/*
 * Shows how many troops of one unit type were lost, as a colored "lost/total" label and a loss
 * fraction, where the total is the base item's _count plus the losses. Initialize stores the loss
 * record, then passes its unit type, the survivor count and the player flag to the base TroopItem
 * setup.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class LossTroopItem : TroopItem
	{
		private TroopDelta _loss;

		[SerializeField]
		private Color _lossColor;

		[SerializeField]
		private Color _totalColor;

		[Bindable]
		public ulong TotalCount => (ulong)((!_count.HasValue) ? 0L : ((long)_count.Value + LossCount));

		[Bindable]
		public long LossCount => Math.Abs(_loss.Delta);

		[Bindable]
		public override string Count => $"<color={_lossColor.ToRGBHex()}>{LossCount}/</color><color={_totalColor.ToRGBHex()}>{((!_count.HasValue) ? "?" : TotalCount.ToString())}</color>";

		[Bindable]
		public float CountProgress
		{
			get
			{
				// This avoids dividing by zero; with 30 lost out of a total of 100 the result is
				// 0.3.
				if (!_count.HasValue || TotalCount == 0L)
				{
					return 0f;
				}
				return (float)LossCount / (float)TotalCount;
			}
		}

		public void Initialize(TroopDelta loss, ulong? survived, bool isPlayerTroop)
		{
			_loss = loss;
			Initialize(_loss.CombatUnitType, survived, isPlayerTroop);
		}
	}
}
