/*
 * Builds the citadel statistics list each time the tab activates: it clears the container, then
 * appends a category header and its rows for resources, military, bonuses and miscellaneous, in
 * that order. Rows are spawned from the two serialized widget templates and bound to an icon, a
 * localized title and a value. The server statistics are requested only on the first opening and
 * kept in _myStatistics. Each row's click handler reads that field when tapped and passes it to
 * the detail tab.
 */
using UnityEngine;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;

public class Citadel_StatisticsTab : AnItemsTab
{
	#region Fields, properties
	
	[SerializeField]
	GenericBindableWidget _category;
	[SerializeField]
	GenericBindableWidget _item;
	/// <summary>
	/// Null until the server reply arrives. Rows read it when clicked, not when spawned, so rows
	/// built before the reply still pass the data that came later.
	/// </summary>
	MyUserStatistics _myStatistics;
	#endregion
	#region Overrides Of AnItemsTab

	protected override void ActivateCore(object data)
	{
		// The flag is cleared only inside the reply callback, so activating again before the reply
		// arrives sends another request.
		if (IsFirstTimeOpened)
		{
			Game.Rpc.GetMyStatistics(Void.Instance).Then(FillServerStatistics);
		}

		// Clearing first keeps repeated activations from stacking duplicate rows; the Fill calls
		// below then set the on-screen order.
		ClearContainer(_itemsContainer);
		FillResources();
		FillMilitary();
		FillBonuses();
		FillMisc();
		ResetScrollPosition(true);
		
		MakeBindReadyAndRebindAll();
	}
	#endregion

	#region Model
	
	void FillServerStatistics(MyUserStatistics statistics)
	{
		_myStatistics = statistics;
		IsFirstTimeOpened = false;
	}
	
	void FillResources()
	{
		AddCategory("Resources_Stat");
		// Takes enum values 0 through 4 as the resource rows; GetResourcesPerHour yields a real
		// figure only for Food, Lumbert, Iron, Stone and Silver.
		for (int i = 0; i <= 4; i++)
		{
			AddItem((CitadelStatisticsType) i, GetResourcesPerHour((CitadelStatisticsType) i));
		}
	}

	void FillMilitary()
	{
		AddCategory("Military_Stat");
		// The range covers the enum's numeric values inclusively, so each value from Attack to
		// Misc gets a row with an empty value.
		for (int i = (int)CitadelStatisticsType.Attack; i <= (int)CitadelStatisticsType.Misc; i++)
		{
			AddItem((CitadelStatisticsType) i);
		}
	}

	void FillBonuses()
	{
		AddCategory("Bonuses_Stat");
		AddItem(CitadelStatisticsType.Knowledge);
		AddItem(CitadelStatisticsType.Buildings);
		AddItem(CitadelStatisticsType.AllianceHalls);
		AddItem(CitadelStatisticsType.Satellites);
	}

	void FillMisc()
	{
		AddCategory("Misc_Stat");
		for (int i = (int)CitadelStatisticsType.Influence; i <= (int)CitadelStatisticsType.Resources; i++)
		{
			AddItem((CitadelStatisticsType) i);
		}
	}
	
	void AddCategory(string titleKey)
	{
		var inst = SpawnWidget<GenericBindableWidget>(_itemsContainer, _category, true);
		inst.SetValue("Title", ScriptLocalization.Get(titleKey));
		inst.MakeBindReadyAndRebindAll();
	}

	/// <summary>
	/// Rows other than resources leave the value empty and show only the icon and title.
	/// </summary>
	void AddItem(CitadelStatisticsType statType, string value = "")
	{
		var inst = SpawnWidget<GenericBindableWidget>(_itemsContainer, _item, true);
		inst.SetValue("Icon", GetIcon(statType));
		inst.SetValue("Title", ScriptLocalization.Get(statType + "_Stat"));
		inst.SetValue("Value", value);
		// The lambda captures this row's statType and reads _myStatistics at click time, so it
		// passes null if the reply has not come yet.
		inst.Click += () => { Game.UI.GetTab<Citadel_StatInfoTab>(WindowId.CitadelStatisticsInfo, 0).Open(statType, _myStatistics); };

		inst.MakeBindReadyAndRebindAll();
	}

	AsyncSprite GetIcon(CitadelStatisticsType statType, string path = "")
	{
		string iconName = string.Empty;
		switch (statType)
		{
			case CitadelStatisticsType.Food:
				iconName = "45_food_capacity";
				break;
			case CitadelStatisticsType.Lumbert:
				iconName = "46_wood";
				break;			
			case CitadelStatisticsType.Iron:
				iconName = "47_iron_capacity";
				break;
			case CitadelStatisticsType.Stone:
				iconName = "44_stone_capacity";
				break;
			case CitadelStatisticsType.Silver:
				iconName = "48_silver_capacity";
				break;
			case CitadelStatisticsType.Attack:
				iconName = "07_damage_troops";
				break;			
			case CitadelStatisticsType.Defense:
				iconName = "08_defence";
				break;
			case CitadelStatisticsType.Espionage:
				iconName = "36_spy";
				break;
			case CitadelStatisticsType.Reinfocement:
				iconName = "37_supply";
				break;
			case CitadelStatisticsType.Hero:
				iconName = "38_hero";
				break;			
			case CitadelStatisticsType.Misc:
				iconName = "39_other";
				break;
			case CitadelStatisticsType.Knowledge:
				iconName = "05_knowledge";
				break;			
			case CitadelStatisticsType.Buildings:
				iconName = "41_buildings";
				break;
			case CitadelStatisticsType.AllianceHalls:
				iconName = "ah_stat";
				break;
			case CitadelStatisticsType.Satellites:
				iconName = "51_satellit";
				break;			
			case CitadelStatisticsType.Influence:
				iconName = "38_hero";
				break;
			case CitadelStatisticsType.ResourcesAid:
				iconName =  "42_supply_recource";
				break;			
			case CitadelStatisticsType.Resources:
				iconName =  "43_res";
				break;
		}

		// Any type without a case leaves the name empty and gets a null icon instead of a load
		// attempt.
		if (string.IsNullOrEmpty(iconName))
		{
			return null;
		}
		
		return IconPreloader.LoadExternalSprite(iconName);
	}

	string GetResourcesPerHour(CitadelStatisticsType type)
	{
		// Types other than the five resources keep 0, which is still formatted through
		// ToCommaString into the localized per-hour pattern.
		long value = 0;
		switch (type)
		{
			case CitadelStatisticsType.Food:
				value = Game.State.BoostsBag.GetFoodProductionPerHour();
				break;
			case CitadelStatisticsType.Lumbert:
				value = Game.State.BoostsBag.GetWoodProductionPerHour();
				break;			
			case CitadelStatisticsType.Iron:
				value = Game.State.BoostsBag.GetIronProductionPerHour();
				break;
			case CitadelStatisticsType.Stone:
				value = Game.State.BoostsBag.GetStoneProductionPerHour();
				break;
			case CitadelStatisticsType.Silver:
				value = Game.State.BoostsBag.GetSilverProductionPerHour();
				break;
		}

		return string.Format(ScriptLocalization.PerHour_Stat, value.ToCommaString());
	}
	#endregion
}
