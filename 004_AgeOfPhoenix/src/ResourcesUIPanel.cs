/*
 * Lists every known resource in bound widgets and keeps their counts current. Start builds the
 * collection and subscribes to inventory changes for the game's lifetime. Each change triggers a
 * full rebind, which calls SetupResource for every entry.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using Binding;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Core = AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class ResourcesUIPanel : APropertyBindableBehaviour
{
	Lifetime _lifeTime;

	Collection _resourceCollection;
	[Bindable]
	public Collection Resources { get { return _resourceCollection; } }

	void Start ()
	{
		_lifeTime = Core.Game.Lifetime;
			
		// One entry per resource type except UnknownResource.
		_resourceCollection = new Collection(Enum.GetValues(typeof(ResourceType))
			.Cast<ResourceType>().Where(type => type != ResourceType.UnknownResource));
		Core.Game.State.Inventory.OnListenInventoryChanged(_lifeTime, OnListenResourceChange);

		MakeBindReadyAndRebindAll();
	}

	public void SetupResource (UnityEngine.GameObject gObj, object data, bool isNew)
	{
		// Returns early when the game state or inventory is not ready, leaving the widget
		// untouched.
		if (Core.Game.State == null || Core.Game.State.Inventory == null)
		{
			return;
		}

		var resType = (ResourceType)data;
		var value = Core.Game.State.Inventory.GetResource(resType);

		// A new widget needs the full Init, while a reused one only needs its amount refreshed.
		if (isNew)
		{
			gObj.GetComponent<ResourceItemWidget>().Init(resType);
		}
		else
		{
			gObj.GetComponent<ResourceItemWidget>().SetupAmount(value);
		}
	}

	void OnListenResourceChange(InventoryItems changedItems)
	{
		RebindAll();
	}
}
