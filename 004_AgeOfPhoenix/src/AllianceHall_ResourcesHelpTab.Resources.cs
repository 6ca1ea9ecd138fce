using MelteLio.StrategyX.Common.Api;

public partial class AllianceHall_ResourcesHelpTab
{
	/// <summary>
	/// The resources a convoy carries, one slider each, in resource order.
	/// </summary>
	private static readonly ResourceType[] ConvoyResources =
	{
		ResourceType.Food,
		ResourceType.Stone,
		ResourceType.Iron,
		ResourceType.Wood
	};

	/// <summary>
	/// Rebuilds the sliders for the current hall, each capped by the hall's stock and the per-send
	/// limit.
	/// </summary>
	private void FillResources()
	{
		ClearContainer(_itemsContainer);
		FillItems(_itemPrefab, ConvoyResources, (item, resource) => item.Initialize(resource, OnValueChanged, _canSendCount, _currentHallId));
	}
}
