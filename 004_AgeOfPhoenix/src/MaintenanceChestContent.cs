/*
 * Opens the maintenance prize chest through an RPC whenever the popup is shown, and lists each
 * rewarded item as a widget built from a prefab. A reply without a result closes the popup and
 * leaves the list empty.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class MaintenanceChestContent : PopupContent
{
	[SerializeField]
	private Transform _itemsContent;

	[SerializeField]
	private GenericItemWidget _itemPrefab;

	private List<InventoryItem> reward;

	private System.Action _onOpenedCallback;

	private bool _listenChanges = true;

	protected override void Show(object data)
	{
		Game.Rpc.OpenMaintenancePrizeChest(Void.Instance)
			.Then(ack =>
			{
				if (ack.Result == null)
				{
					ClosePopup();
				}
				ShowReward(ack);
			});

		reward = null;
		base.Show(data);
		RebindAll();
	}
	private void ShowReward(LootAck result)
	{
		ClearContent();
		if (result.Result == null)
			return;

		reward = result.Result.Items;

		foreach (InventoryItem item in result.Result.Items)
		{
			var itemWidet = Instantiate(_itemPrefab);
			itemWidet.transform.SetParent(_itemsContent, false);
			itemWidet.Init(item);
			itemWidet.MakeBindReadyAndRebindAll();
			itemWidet.gameObject.SetActive(true);
		}
		RebindAll();
	}

	private void ClearContent()
	{
		foreach (Transform child in _itemsContent)
		{
			// Destroy only takes effect at the end of the frame, so the child is hidden first to
			// vanish at once.
			child.gameObject.SetActive(false);
			Destroy(child.gameObject);
		}
	}

	public void ClosePopup()
	{
		reward = null;
		CloseSelf();
	}
}
