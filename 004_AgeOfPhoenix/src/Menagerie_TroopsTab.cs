/*
 * Lists the menagerie combat unit types, each with the user's total amount of that type. The
 * window opens for the cell of the highest-level Menagerie. Army changes rebind the list for the
 * tab's lifetime.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

public class Menagerie_TroopsTab : AnItemsTab
{
    #region Binding

    [Binding.Bindable]
    public Binding.Collection Troops
    {
        get
        {
            // A new Collection is built from game data on every read, so a rebind picks up current
            // amounts through SetupTroop.
            var data = Game.Data.GetMenagerieCombatUtits();
            return new Binding.Collection(data);
        }
    }

    #endregion

    #region Public Methods

    public override void Open()
    {
        // Without a Menagerie the window is not opened.
        var cellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Menagerie);
        if (cellId == null)
        {
            return;
        }

        OpenWindow(cellId);
    }

    #endregion

    #region Protected Methods

    protected override void ActivateCore(object data)
    {
        Game.State.UserArmy.ListenArmyChange(Lifetime, RebindOnArmyChanged);

        MakeBindReadyAndRebindAll();
    }

    #endregion

    #region Public Methods

    public void SetupTroop(GameObject gObj, object data, bool isNew)
    {
        // data must be a CombatUnitType; any other object makes the cast throw.
        var type = (CombatUnitType) data;
        gObj.GetComponent<TroopItem>().Initialize(type, Game.State.UserArmy.GetTotalAmount(type));
    }

    #endregion

    #region Private Methods

    private void RebindOnArmyChanged(CityArmyChangedNotification n)
    {
        RebindAll();
    }

    #endregion
}
