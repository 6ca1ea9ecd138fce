/*
 * Displays one reward item's icon, localized name and count. The Item setter rebinds only for a
 * non-null item, so assigning null leaves the previous display in place.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class DailyQuests_RewardLine : APropertyBindableBehaviour
{
	private InventoryItem _item;

    [Bindable]
	private AsyncSprite RewardSprite
	{
		get { return IconPreloader.LoadIcon(_item); }
	}

    [Bindable]
	private string RewardName
	{
		get { return _item.GetLocalizedName(); }
	}

    [Bindable]
    private string RewardCount
	{
		get { return _item.Count.ToResourceString(); }
	}

	public InventoryItem Item
	{
		set
		{
            _item = value;
            if (_item != null)
            {
                MakeBindReadyAndRebindAll();
            }
		}
	}
}
