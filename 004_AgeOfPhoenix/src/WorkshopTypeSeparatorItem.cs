/*
 * Fills a workshop list separator with a name and sprite taken from a boost type, equipment kind
 * or equipment slot. Each Init sets both bindable properties and then rebinds, pushing the values
 * to the bound views.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class WorkshopTypeSeparatorItem : APropertyBindableBehaviour
{
	[Bindable]
	private AsyncSprite Image
	{
		get;
		set;
	}

	[Bindable]
	private string Text
	{
		get;
		set;
	}
	
	public void Init(BoostType boostType)
	{
		Text = boostType.GetBoostName();
		Image = boostType.GetBoostSprite();
		MakeBindReadyAndRebindAll();
	}
	
	public void Init(EquipmentKind equipKind)
	{
		Text = equipKind.GetLocalizedName();
		Image = equipKind.GetEquipmentTypeSprite();
		MakeBindReadyAndRebindAll();
	}
	
	public void Init(EquipmentSlot slot)
	{
		Text = slot.GetLocalizedName();
		Image = slot.GetEquipmentTypeSprite();
		MakeBindReadyAndRebindAll();
	}
}
