/*
 * Shows the player's VIP state: current and next level, progress toward the next level's points,
 * the active timer, a ring of fifteen level markers and the current level's nonzero boosts. On
 * activation, Init takes a snapshot of VipStatus and subscribes to VIP status and inventory
 * changes for the tab's Lifetime. Renew then recomputes the cached levels and points, rebuilds
 * both containers and rebinds. A status change replaces the snapshot before renewing, while an
 * inventory change renews only when a VIP points card is among the items. The public button
 * methods open shop or bonus tabs.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class VipStatus_Tab : AnItemsTab
{
    [SerializeField]
    private BoostItemWidget _itemPrefab;
    [SerializeField]
    private Transform _levelsContainer;
    [SerializeField]
    private GenericBindableWidget _levelItemPrefab;

    private VipStatus _vipStatus;

    private ulong _currVipLevel;
    private ulong _nextVipLevel;
    private ulong _maxVipLevel;

    private ulong _vipPoints;
    private ulong _pointsForNextLevel;
    private ulong _pointsNextLevel;

    [BindableDesc("Curent VIP level:{0}")]
    [Bindable]
    private string CurrentVipLevelText(string localeId)
    {
        return string.Format(ScriptLocalization.Get(localeId), _currVipLevel);
    }

    [Bindable]
    private string CurrentVipLevel
    {
        get { return _currVipLevel.ToString(); }
    }

    [Bindable]
    private string NextVipLevel
    {
        get { return _nextVipLevel.ToString(); }
    }

    [Bindable]
    private bool IsMaxVipLevel
    {
        // At the top level the progress text shows MaxLevel instead of a fraction.
        get { return _currVipLevel == _maxVipLevel; }
    }

    [BindableDesc("You need {0} more VPI...")]
    [Bindable]
    private string PointsRequirementsText(string localeId)
    {
        return string.Format(ScriptLocalization.Get(localeId), _pointsForNextLevel.ToCommaString());
    }

    [Bindable]
    private string VipStatusPointsProgressText
    {
        get { return IsMaxVipLevel ? ScriptLocalization.MaxLevel : string.Format("{0}/{1}", _vipPoints.ToCommaString(), _pointsNextLevel.ToCommaString()); }
    }

    [Bindable]
    private float VipStatusPointsProgress
    {
        // The ratio is points over the next level's threshold; e.g. 750 of 1000 gives 0.75. At max
        // level the threshold is the max level's own.
        get { return (float)_vipPoints / _pointsNextLevel; }
    }

    [Bindable]
    private bool VipStatusIsActive
    {
        // This reads _vipStatus directly, so binding must happen after Init has stored a status.
        get { return _vipStatus.VipTimer != null; }
    }

    [Bindable]
    private string VipStatusTimer(string localeIdActive)
    {
        if (_vipStatus == null || _vipStatus.VipTimer == null)
            return string.Empty;

        return ScriptLocalization.Get(localeIdActive) + ": " + _vipStatus.VipTimer.ToTimeString();
    }

    [BindableDesc("Level {0} bonuses")]
    [Bindable]
    private string BonusesHeaderText(string localeId)
    {
        return string.Format(ScriptLocalization.Get(localeId), _currVipLevel);
    }

    public override void Open()
    {
        OpenWindow(null);
    }

    protected override void ActivateCore(object data)
    {
        Init();
    }

    private void Init()
    {
        _vipStatus = Game.State.VipStatusManager.GetState();
        Game.State.VipStatusManager.ListenVipStatusChange(Lifetime, OnVipStatusChanged);
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);

        Renew();
    }

    private void Renew()
    {
        _currVipLevel = _vipStatus.VipLevel;

        _maxVipLevel = Game.Data.GetMaxVipLevel();
        // The next level is current + 1, clamped to the maximum; e.g. current 15 with max 15 stays
        // at 15.
        _nextVipLevel = _currVipLevel + 1;
        _nextVipLevel = (ulong)Mathf.Clamp(_nextVipLevel, 0, _maxVipLevel);

        _vipPoints = Game.State.VipStatusManager.VipPoints;
        // At max level this is the max level's own threshold, so the remaining requirement
        // computed next drops to zero once it is met.
        _pointsNextLevel = Game.Data.GetVipDescriptorByLevel((uint)_nextVipLevel).Points;
        // Unsigned values: if points already meet or exceed the threshold the requirement is zero
        // rather than going negative.
        _pointsForNextLevel = _pointsNextLevel > _vipPoints ? _pointsNextLevel - _vipPoints : 0;
        // FillVipLevels clears its own container, but the boost container has to be cleared here
        // before FillItems adds rows.
        FillVipLevels();
        ClearContainer(_itemsContainer);
        FillItems();
        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Radius, in local units, of the ring on which the level markers are placed.
    /// </summary>
    public float levelCircleRadius = 250;

    private void FillVipLevels()
    {
        ClearContainer(_levelsContainer);
        // Converts degrees to radians for Mathf.Cos and Mathf.Sin.
        var deg = 0.017453292f;
        var deltaAngle = 24f;
        // Markers start at 78 degrees, just right of the top, and step 24 degrees clockwise.
        // Marker 1 sits at about (250·cos 78°, 250·sin 78°) ≈ (52, 245) with the default radius.
        var levelAngle = (90 - (deltaAngle * 0.5f));

        // Fifteen markers are drawn whatever the configured maximum level is.
        for (var i = 1; i <= 15; i++)
        {
            var item = Instantiate(_levelItemPrefab);

            item.transform.SetParent(_levelsContainer, false);
            var x = levelCircleRadius * Mathf.Cos(levelAngle * deg);
            var y = levelCircleRadius * Mathf.Sin(levelAngle * deg);
            item.transform.localPosition = new Vector2(x, y);

            // Markers up to and including the current level are shown as active.
            item.SetValue("active", (i <= (int)_currVipLevel));
            item.SetValue("level", i.ToString());
            item.gameObject.SetActive(true);
            item.MakeBindReadyAndRebindAll();
            levelAngle -= deltaAngle;
        }
    }

    private void FillItems()
    {
        var currVipLevelDescriptor = Game.Data.GetVipDescriptorByLevel((uint)_currVipLevel);

        foreach (var boost in currVipLevelDescriptor.Boosts)
        {
            if (boost.Value == 0)
                continue;

            var item = Instantiate(_itemPrefab);
            item.transform.SetParent(_itemsContainer, false);
            item.Initialize(boost);
            item.gameObject.SetActive(true);
        }
    }

    private void OnVipStatusChanged(VipStatus vipStatus)
    {
        _vipStatus = vipStatus;
        Renew();
        RebindAll();
    }

    private void OnInventoryChanged(InventoryItems list)
    {
        // This path keeps the old status snapshot, but Renew rereads VipPoints from the manager,
        // so the points and progress update.
        if (list.Items.Exists(item => item.Kind == ItemKind.CardVipPoints))
        {
            Renew();
        }
    }

    public void GetPoints()
    {
        // The VipPoints shop sells points, while both the activate and extend buttons open the
        // VipTime shop.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ShopKind.VipPoints);
    }

    public void ShowVIPLevelBonuses()
    {
        Game.UI.GetTab<VipStatus_BonusesTab>(WindowId.VipStatusBonuses).Open();
    }

    public void ActivateVIPStatus()
    {
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ShopKind.VipTime);
    }

    public void ExtendVIPStatus()
    {
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ShopKind.VipTime);
    }
}
