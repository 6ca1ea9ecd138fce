/*
 * Rebuilds the hero bonus summary on every activation, clearing the container and then adding up
 * to four sections: talents, equipment, equipped sets and faction boosts from satellites. Each
 * section is a localized category header followed by title/value rows spawned from prefabs.
 * HasBonuses tells the bound view whether any source contributed, and MakeBindReadyAndRebindAll
 * pushes the result out at the end.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;

public class Hero_BonusesTab : AnItemsTab
{
	[SerializeField]
	private GenericBindableWidget _categoryPrefab;

	[SerializeField]
	private GenericBindableWidget _item2Prefab;

	[Bindable]
	private bool HasBonuses { get; set; }

	public void Open()
	{
		OpenWindow();
	}

	protected override void ActivateCore(object data)
	{
		ClearContainer(_itemsContainer);
		// A lazy query of talents with level above 0, re-evaluated by each Any and foreach below.
		IEnumerable<HeroTalentWithLevel> learnedTalents = Game.State.HeroSkills.GetAllHeroTalents().Where(delegate(HeroTalentWithLevel talent)
		{
			int level = talent.Level;
			return level > 0;
		});
		// The header appears only if some learned talent's first boost scaled by level is
		// positive, yet every learned talent is then listed.
		if (learnedTalents.Any((HeroTalentWithLevel talent) => (float)Game.Data.GetDescriptorForTalent(talent.TalentId).Boosts[0].Value * talent.Level / BoostBagEx.BoostpercentMultiplier > 0f))
		{
			AddCategory("BonusesFromTalents");
			foreach (HeroTalentWithLevel talent in learnedTalents)
			{
				HeroTalentDescriptor descriptorForTalent = Game.Data.GetDescriptorForTalent(talent.TalentId);
				AddLocalizedItemValue(I2.Loc.ScriptLocalization.Get(talent.TalentId + "_Name"), GetSimpleBoostValue(descriptorForTalent, talent.Level));
			}
		}
		List<EquipmentItem> equippedItems = Game.State.Inventory.GetEquippedItems();
		if (equippedItems.Any())
		{
			AddCategory("EquipmentBonuses");
			List<SimpleBoostValue> equipmentBoosts = new List<SimpleBoostValue>();
			foreach (EquipmentItem equippedItem in equippedItems)
			{
				equipmentBoosts.AddRange(equippedItem.GetAllProvidedBoosts(Game.Data).Boosts);
			}
			// Equipment boosts are merged by kind: two items giving 50 and 30 of the same kind
			// show one row of 80.
			FillBoosts(from boost in equipmentBoosts
				group boost by boost.Kind into kindGroup
				select new SimpleBoostValue
				{
					Kind = kindGroup.Key,
					Value = (ulong)kindGroup.Sum((SimpleBoostValue g) => (int)g.Value)
				});
		}
		List<SetDescriptor> equippedSets = Game.State.Inventory.GetEquippedSets();
		if (equippedSets.Any())
		{
			AddCategory("BonusesFromSets");
			foreach (SetDescriptor equippedSet in equippedSets)
			{
				string title = string.Format(I2.Loc.ScriptLocalization.Get("SetStat_Bonus"), I2.Loc.ScriptLocalization.Get(equippedSet.CroppedId + "_Name"));
				// A rich-text colored title with an empty value acts as a sub-header for each set.
				title = $"<color=#F1E2B4FF>{title}</color>";
				AddLocalizedItemValue(title, string.Empty);
				// Only the first level's boosts of a set are listed.
				FillBoosts(equippedSet.Levels[0].ProvidedBoosts);
			}
		}
		// Keeps snapshot boosts that come from a satellite and whose kind passes IsHeroBunus.
		List<BoostValueWithProvider> satelliteBoosts = Game.State.BoostsBag.GetExtendedCurrentBoostSnapshot(true).Boosts.FindAll((BoostValueWithProvider b) => b.BoostWithProvider.ProviderId.SatelliteId != null && IsHeroBunus(b.BoostWithProvider.BoostKind));
		if (satelliteBoosts.Any())
		{
			AddCategory("Military");
			foreach (BoostValueWithProvider satelliteBoost in satelliteBoosts)
			{
				string satelliteBonusText = I2.Loc.ScriptLocalization.Get("SatelliteBonus_" + satelliteBoost.BoostWithProvider.BoostKind);
				string bonusName = satelliteBonusText.Substring(0, satelliteBonusText.Length - 5);
				// Integer division then a percent sign: 150 shows as "15%".
				AddLocalizedItemValue(bonusName, satelliteBoost.Value / 10 + "%");
			}
		}
		// A learned talent counts even if the talent header was skipped.
		HasBonuses = (learnedTalents.Any() || equippedItems.Any() || equippedSets.Any() || satelliteBoosts.Any());
		MakeBindReadyAndRebindAll();
	}

	private void FillBoosts(IEnumerable<SimpleBoostValue> boosts)
	{
		foreach (SimpleBoostValue boost in boosts)
		{
			AddLocalizedItemValue(boost.GetLocalizedName(), boost.GetSignStringValue());
		}
	}

	private void AddCategory(string title)
	{
		GenericBindableWidget genericBindableWidget = SpawnWidget(_itemsContainer, _categoryPrefab, true);
		genericBindableWidget.SetValue("Title", I2.Loc.ScriptLocalization.Get(title));
		genericBindableWidget.MakeBindReadyAndRebindAll();
	}

	private void AddLocalizedItemValue(string title, string value, bool valueIsNegative = false)
	{
		GenericBindableWidget genericBindableWidget = SpawnWidget(_itemsContainer, _item2Prefab, true);
		genericBindableWidget.SetValue("Title", title);
		genericBindableWidget.SetValue("Value", value);
		genericBindableWidget.SetValue("ValueIsNegative", valueIsNegative);
		genericBindableWidget.MakeBindReadyAndRebindAll();
	}

	/// <summary>
	/// The first boost's value multiplied by talent level, formatted by SimpleBoostValue: 25 at
	/// level 3 gives 75.
	/// </summary>
	private string GetSimpleBoostValue(HeroTalentDescriptor descr, int level)
	{
		return new SimpleBoostValue
		{
			Kind = descr.Boosts[0].Kind,
			Value = descr.Boosts[0].Value * (ulong)level
		}.GetStringValue();
	}

	private bool IsHeroBunus(BoostKind kind)
	{
		// True only for the nine faction combat kinds listed.
		if (kind != BoostKind.FactionFatalDamage && kind != BoostKind.FactionPhysicalDefense && BoostKind.FactionHealth != kind && kind != BoostKind.FactionMagicDefense && kind != BoostKind.FactionPhysicalDamage && kind != BoostKind.FactionCritChance && kind != BoostKind.FactionAccuracy && kind != BoostKind.FactionMagicDamage && kind != BoostKind.FactionEvasion)
		{
			return false;
		}
		return true;
	}
}
