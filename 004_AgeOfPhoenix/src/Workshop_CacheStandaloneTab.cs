/*
 * Lists the inventory's gems in the standalone cache tab and rebuilds the container on each Renew.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Workshop_CacheStandaloneTab : Workshop_CacheTab
{
	[SerializeField]
	private GenericItemGemWidget _gemItemPrefab;
	protected override void Renew()
	{
		ClearContainer(_itemsContainer);
		var inventory = Game.State.Inventory.GetGems();
		HaveItems = inventory.Count != 0;
		// Highest rarity comes first, then the largest stack, then CroppedId in ascending order as
		// the tie-breaker.
		inventory = inventory.OrderByDescending(g => g.Rarity)
				.ThenByDescending(g => g.Count)
				.ThenBy(g => g.CroppedId).ToList();
		FillItems(_itemsContainer, _gemItemPrefab, inventory, SetupItem);
		ResetScrollPosition();
		MakeBindReadyAndRebindAll();
	}	

	private void SetupItem(GenericItemGemWidget widget, InventoryItem item)
	{
		widget.Init(item);
	}
}
