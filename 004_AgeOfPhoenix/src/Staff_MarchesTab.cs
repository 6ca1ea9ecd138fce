/*
 * Lists the user's marches that are preparing or in process and totals their troops. Activation
 * subscribes to march changes for the tab's lifetime, resets the scroll and runs the handler once.
 * The handler rebuilds the list, requests each march's army from the server and refills the rows.
 * Each reply adds to the total only if no later refresh has started.
 * GetCompletedNotificationsCount counts marches in the same two states.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class Staff_MarchesTab : AnItemsTab
{
    #region Constructor

    public Staff_MarchesTab()
    {
    }

    #endregion

    #region Serialized fields, properties

    [SerializeField] 
    private AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.MarchItem MarchPrefab;

    #endregion

    #region Binding properties

    [Binding.Bindable]
    public Binding.Collection Marches
    {
        get { return new Binding.Collection(_marches, null); }
    }

    [Binding.Bindable]
    private bool IsBuilding
    {
        get { return ParentWindow.WindowType == TutorialWindowKind.Staff; }
    }
    
    [Binding.Bindable]
    public string TotalTroopsCount
    {
        get { return _totalTroopsCount.ToCommaString(); }
    }
    
    [Binding.Bindable]
    public bool IsMarchesAvailable { get; set; }

    #endregion

    #region Public methods

    public override void Open()
    {
        var cityCellId = Game.State.City.GetCellId(BuildingType.Staff);
        if (cityCellId != null)
            OpenWindow(cityCellId);
    }

    protected override void ActivateCore(object data)
    {
        Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, OnMarchStateChanged);
        ResetScrollPosition();
        OnMarchStateChanged(null);
    }

    public void SetupMarchItem(GameObject gObj, object data, bool isNew)
    {
        var itemWidget = gObj.GetComponent<AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.MarchItem>();
        var m = (MarchInfo)data;
        itemWidget.Init(m);
    }
    #endregion

    #region Private methods

    private void OnMarchStateChanged(MarchInfo marchInfo)
    {
        _marches = Game.State.MapManager.Context.UserMarches.GetList().Where(info => info.MarchState == (int)MarchState.Preparing
        || info.MarchState == (int)MarchState.InProcess).ToList();
        // The total is reset and then rebuilt one server reply at a time, so it grows as replies
        // come in; replies from an earlier refresh are ignored.
        _totalTroopsCount = 0;
        // Each refresh takes a new version; for example, a second refresh moves it from 1 to 2,
        // and a reply from the first refresh, still holding 1, is then dropped.
        var requestVersion = ++_troopsRequestVersion;
        foreach (var march in _marches)
        {
            // Replies arrive later and in any order, and each one adds its count to the running
            // total and notifies bindings.
            Game.Rpc.GetArmyStateInMarch(march.MarchId).Then(_ =>
            {
                if (requestVersion != _troopsRequestVersion) return;
                // A reply with no result or no army (a failed one) is skipped, so that march adds
                // nothing to the total.
                if (_.Result == null || _.ArmyState == null) return;
                _totalTroopsCount += _.ArmyState.Count;
                RaisePropertyChanged(nameof(TotalTroopsCount));
            });
        }

        // Set before the refill so the RebindAll below already sees the new availability.
        IsMarchesAvailable = _marches.Any();

        // Every row is set up with isNew true, and SetupMarchItem here only initialises the widget
        // from its march.
        RefillItems(MarchPrefab, _marches, (item, march) => SetupMarchItem(item.gameObject, march, true));
        RebindAll();
    }

    #endregion

    #region Overriden methods

    public override uint GetCompletedNotificationsCount()
    {
        // Same two states as the list, so the count equals the number of rows shown.
        return
            (uint)
            Game.State.MapManager.Context.UserMarches.GetList().Where(info => info.MarchState == (int)MarchState.Preparing
                                                                              || info.MarchState == (int)MarchState.InProcess)
                .Count();
    }

    #endregion

    #region Private fields

    private System.Collections.Generic.List<MarchInfo> _marches;
    private ulong _totalTroopsCount;
    /// <summary>
    /// Bumped on every refresh; only replies carrying the current value may change
    /// _totalTroopsCount.
    /// </summary>
    private int _troopsRequestVersion;

    #endregion
}
