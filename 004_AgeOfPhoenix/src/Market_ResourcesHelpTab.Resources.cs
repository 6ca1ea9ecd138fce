using MelteLio.StrategyX.Common.Api;

/// <summary>
/// The slider rows of the trade convoy tab: one per resource a convoy carries.
/// </summary>
public partial class Market_ResourcesHelpTab {
    private static readonly ResourceType[] SentResources = {
        ResourceType.Food, ResourceType.Wood, ResourceType.Stone, ResourceType.Iron, ResourceType.Silver
    };

    /// <summary>
    /// Each row is capped at the send capacity; OnValueChanged keeps the rows' total within it.
    /// </summary>
    private void FillResources() {
        RefillItems(_itemPrefab, SentResources, (item, resource) => item.Initialize(resource, OnValueChanged, _canSendCount));
    }
}
