/*
 * Base workshop inlay tab that opens the workshop window at the city's workshop cell. It offers
 * one method per equipment kind that opens the equipment items tab on that kind, and maps kinds to
 * category buttons set in the inspector.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Workshop_InlayTab : ATab
{
    [SerializeField]
    private List<CategoryButton> caterories = new List<CategoryButton>();

    public Transform GetCategoryButton(EquipmentKind kind)
    {
        // Takes the first entry with a matching kind; when none matches, the method returns null.
        var button = caterories.Find(o => o.kind == kind);
        if (button != null)
        {
            return button.button;
        }
        return null;
    }

    public override void Open()
    {
        // Looks up the cell that holds the city's workshop building and opens the window there.
        var cityCell = Game.State.City.GetCellId(BuildingType.Workshop);
        OpenWindow(cityCell);
    }
    public void OpenHelmets()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Helmets);
    }
    public void OpenArmor()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Armor);
    }
    public void OpenBoots()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Boots);
    }
    public void OpenWeapon()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Weapon);
    }
    public void OpenAmulets()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Amulets);
    }
    public void OpenSets()
    {
        Game.UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(EquipmentKind.Sets);
    }

    [Serializable]
    public class CategoryButton
    {
        public Transform button;
        public EquipmentKind kind;
    }
}
