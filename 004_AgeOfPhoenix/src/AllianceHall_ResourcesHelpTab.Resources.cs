using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

public partial class AllianceHall_ResourcesHelpTab
{
	/// <summary>
	/// The resources a convoy carries, in resource order.
	/// </summary>
	private static readonly ResourceType[] ConvoyResources =
	{
		ResourceType.Food,
		ResourceType.Stone,
		ResourceType.Iron,
		ResourceType.Wood
	};

	/// <summary>
	/// Rebuilds the sliders for the current hall, one for each resource it holds, each capped by the
	/// hall's stock and the per-send limit.
	/// </summary>
	private void FillResources()
	{
		ClearContainer(_itemsContainer);
		var held = ConvoyResources.Where(resource => Game.State.AllianceHallManager.GetAllianceHallResource(_currentHallId, resource) != null);
		FillItems(_itemPrefab, held, (item, resource) => item.Initialize(resource, OnValueChanged, _canSendCount, _currentHallId));
	}
}
