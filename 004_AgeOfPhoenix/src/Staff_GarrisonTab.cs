/*
 * Lists the user's marches that are moving backward, camping or reinforcing, and totals the troops
 * in them. Activation subscribes to march changes for the tab's lifetime and runs the handler
 * once. The handler rebuilds the list, zeroes the total and rebinds. SetupGarrisonItem then adds
 * each row's troops to the total, fetched from the server for new rows or taken from the row's
 * cached count otherwise. GetCompletedNotificationsCount counts marches with the same filter.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Linq;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class Staff_GarrisonTab : AnItemsTab
{
    #region Constructor

    public Staff_GarrisonTab()
    {
    }

    #endregion

    #region Serialized fields, properties

    [SerializeField]
    private AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.StaffGarrisonItem StaffGarrisonPrefab;

    #endregion

    #region Binding properties

    [Binding.Bindable]
    public Binding.Collection Garrisons
    {
        get { return new Binding.Collection(_garrisons, null); }
    }

    [Binding.Bindable]
    public string TotalTroopsInGarrisonsCount
    {
        get { return _totalTroopsInGarrisonsCount.ToCommaString(); }
    }

    [Binding.Bindable]
    public bool IsGarrisonsAvailable { get; set; }

    [Binding.Bindable]
    private bool IsBuilding
    {
        get { return ParentWindow.WindowType == TutorialWindowKind.Staff; }
    }

    #endregion

    #region Public methods

    public override void Open()
    {
        // With no Staff building cell in the city, nothing opens.
        var cityCellId = Game.State.City.GetCellId(BuildingType.Staff);
        if (cityCellId != null)
            OpenWindow(cityCellId);
    }

    protected override void ActivateCore(object data)
    {
        Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, OnMarchStateChanged);
        // Called once directly so the list is filled on activation without waiting for the first
        // change event.
        OnMarchStateChanged(null);
    }

    public void SetupGarrisonItem(GameObject gObj, object data, bool isNew)
    {
        var itemWidget = gObj.GetComponent<AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.StaffGarrisonItem>();
        var m = (MarchInfo)data;
        itemWidget.Init(m);

        // New rows ask the server for their army, while reused rows add the count they already
        // hold; two rows holding 100 and 250 bring the total to 350 once both are set up.
        if (isNew)
        {
            Game.Rpc.GetArmyStateInMarch(m.MarchId).Then(_ =>
            {
                // This reply arrives later; a failed one holds no army. It counts only while its row
                // still shows this march, as a refresh since may have removed the row or reused it
                // for another march (a row reused for this march added 0 while waiting).
                if (_.ArmyState == null || itemWidget == null || !m.MarchId.Equals(itemWidget.March.MarchId))
                    return;
                itemWidget.UnitsQuantity = _.ArmyState.Count;
                _totalTroopsInGarrisonsCount += _.ArmyState.Count;

                RaisePropertyChanged(nameof(TotalTroopsInGarrisonsCount));
            });
        }
        else
        {
            _totalTroopsInGarrisonsCount += itemWidget.UnitsQuantity;
            RaisePropertyChanged(nameof(TotalTroopsInGarrisonsCount));
        }
    }

    #endregion

    #region Private methods

    private void OnMarchStateChanged(MarchInfo marchInfo)
    {
        _garrisons =Game.State.MapManager.Context.UserMarches.GetList()
            .Where(info => info.MarchState == (int)MarchState.MovingBackward ||
                           info.MarchState == (int)MarchState.Camping ||
                           info.MarchState == (int)MarchState.Reinforcing).ToList();

        // The total restarts at zero here and is rebuilt only as SetupGarrisonItem runs for each
        // row.
        _totalTroopsInGarrisonsCount = 0;

        IsGarrisonsAvailable = _garrisons.Any();

        RebindAll();
    }

    #endregion

    #region Overriden methods

    public override uint GetCompletedNotificationsCount()
    {
        // Uses the same three states as OnMarchStateChanged, so the count matches the number of
        // rows in the list.
        return
            (uint)
            Game.State.MapManager.Context.UserMarches.GetList()
                .Where(info => info.MarchState == (int)MarchState.MovingBackward ||
                               info.MarchState == (int)MarchState.Camping ||
                               info.MarchState == (int)MarchState.Reinforcing).Count();
    }

    #endregion

    #region Private fields

    private System.Collections.Generic.List<MarchInfo> _garrisons;
    /// <summary>
    /// Running troop total across garrison rows, kept as an unsigned 64-bit value and shown with
    /// comma separators.
    /// </summary>
    private ulong _totalTroopsInGarrisonsCount;

    #endregion
}
