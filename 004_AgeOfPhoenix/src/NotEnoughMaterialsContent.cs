/*
 * Popup for lacking materials, offering buttons that each open a tab in another window: daily
 * quests, watchtower locations, item store, watchtower invaders or hero equipment. None of these
 * methods closes the popup.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class NotEnoughMaterialsContent : PopupContent
{
    public override void Open(object data = null)
    {
        base.Open(data);
    }

    public void GoToQuests()
    {
        Game.UI.GetTab(WindowId.Quests, (int) QuestsWindow.Tabs.DailyTab).Open();
    }

    public void GoToWatchtower_Locations()
    {
        Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, (int)Watchtower_NavigatorTab.Tabs.Locations).Open();
    }

    public void GoToShopItems()
    {
        Game.UI.GetTab(WindowId.ItemsStore, (int)ItemsStoreWindow.Tabs.Items).Open();
    }

    public void GoToWatchtower_Monsters()
    {
        // Same Locations tab as GoToWatchtower_Locations, but opened with the Invader location
        // type.
        Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, (int)Watchtower_NavigatorTab.Tabs.Locations).Open(ELocationType.Invader);
    }
    
    public void GoToHeroHouse()
    {
        Game.UI.GetTab(WindowId.HeroHouseWide, (int)HeroHouseWindowWide.Tabs.EquipmentTab).Open();
    }
}
