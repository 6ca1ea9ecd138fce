/*
 * Shows the troops in the city and, in a second panel, the reinforcements stationed there, with
 * troops of the same unit type merged. Activation subscribes to army and stationed-reinforcement
 * changes for the tab's lifetime and calls both fill methods once. Each fill sets an availability
 * flag, refills its panel when there is something to show, and rebinds.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Staff_TroopsTab : AnItemsTab
{
    #region Constructor

    public Staff_TroopsTab() {}

    #endregion

    #region Serialized fields, properties

    [SerializeField]
    private TroopItem TroopItemPrefab;
    
    [SerializeField]
    private TroopItem ReinforcementTroopItemPrefab;
    
    
    [SerializeField]
    private Transform TroopsPanelContent;
    
    [SerializeField]
    private Transform ReinforcementsPanelContent;

    #endregion

    #region Binding properties

	[Binding.Bindable]
    private string TotalTroopsCountText
    {
        // Read on each rebind, so the city total follows the army without a stored field.
        get { return Game.State.UserArmy.GetAmountInCityTotal().ToCommaString(); }
    }

    [Binding.Bindable]
    private string TotalReinforcementsCountText { get; set; }

    [Binding.Bindable]
    private bool IsTroopsAvailable { get; set; }

    [Binding.Bindable]
    private bool IsReinforcementsAvailable { get; set; }
    [Binding.Bindable]
    private bool IsBuilding
    {
        get { return ParentWindow.WindowType == TutorialWindowKind.Staff; }
    }
    #endregion

    #region Public methods

    public override void Open()
    {
        // Opens at the cell of the highest-level Staff building; with none, nothing opens.
        var cityCellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Staff);
        if (cityCellId == null)
            return;
        OpenWindow(cityCellId);
    }

    protected override void ActivateCore(object data)
    {
        // The notification is ignored, and any army change redraws the whole city panel.
        Game.State.UserArmy.ListenArmyChange(Lifetime, notification =>
        {
            ShowCityArmy();
        }); 
        Game.State.ReinforcementManager.ListenStationedReinforcementsChange(Lifetime, ShowReinforcement);

        ShowCityArmy();
        ShowReinforcement();
    }

    #endregion
    
    #region Private methods

    private void ShowCityArmy()
    {
        IsTroopsAvailable = Game.State.UserArmy.CityArmy.Any();

        if (IsTroopsAvailable)
        {
            ClearContainer(TroopsPanelContent);
            FillItems(TroopsPanelContent, TroopItemPrefab, Game.State.UserArmy.CityArmy, (i, d) => i.Initialize(d));
        }

        RebindAll();
    }

    private void ShowReinforcement()
    {
        // Availability comes from the number of stationed reinforcements rather than troops, so a
        // reinforcement with an empty army still counts as available.
        IsReinforcementsAvailable = Game.State.ReinforcementManager.StationedReinforcementsList.Count > 0;

        if (IsReinforcementsAvailable)
        {
            List<Troop> troopsList = new List<Troop>();

            foreach (ReinforcementEntry reinforcement in Game.State.ReinforcementManager.StationedReinforcementsList)
            {
                foreach (Troop troop in reinforcement.Army.Troops)
                {
                    // Troops are matched by unit type name, so 50 and 30 of one type from two
                    // reinforcements end as a single row of 80.
                    int tempTroopIndex = troopsList.FindIndex(t => troop.CombatUnitType.Name == t.CombatUnitType.Name);
                    if (tempTroopIndex >= 0)
                    {
                        troopsList[tempTroopIndex].Amount += troop.Amount;
                    }
                    else
                    {
                        // A copy is added, so a later merge leaves the reinforcement's own army as
                        // it was.
                        troopsList.Add(new Troop(troop.CombatUnitType, troop.Amount));
                    }
                }
            }

            // Each amount is widened to long before summing, and the total is shown with plain
            // ToString, without the comma separators used for the city total.
            TotalReinforcementsCountText =
                troopsList.Sum(troop => (long) troop.Amount).ToString();

            // Old rows are cleared before filling, so repeated change events do not stack
            // duplicate rows.
            ClearContainer(ReinforcementsPanelContent);
            FillItems(ReinforcementsPanelContent, ReinforcementTroopItemPrefab, troopsList, (i, d) => i.Initialize(d));
        }

        RebindAll();
    }

    #endregion
}
