/*
 * Reads an inventory item by id at a given LocalTicks, either as a ulong or as a full
 * InventoryItem.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IInventory
	{
		ulong Get(string itemId, LocalTicks currentTicks);
		InventoryItem GetEx(string itemId, LocalTicks currentTicks);
	}
}
