/*
 * One row in the VIP bonus list. Assigning VipLevel stores the descriptor, marks the row active
 * when VIP status is on and its level equals the player's, then rebinds. The bound getters build
 * level text, points still missing, a timer line and an arrow rotation from that descriptor.
 * ShowOrHideDetails toggles a list of nonzero boosts, created on open and destroyed on close. The
 * getters dereference _vipLevel, so VipLevel must be set before binding reads them.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using DG.Tweening;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class VipStatus_BonusesTabLevelItem : APropertyBindableBehaviour
{
    [SerializeField]
    private Transform _itemsContainer;
    [SerializeField]
    private BoostItemWidget _itemBonusDescriptionPrefab;
    [SerializeField]
    private string localeLevel = string.Empty;
    [SerializeField]
    private string localeLevelRequirements = string.Empty;

    private VipLevelDescriptor _vipLevel;
    private bool _detailsIsOpened;

    public VipLevelDescriptor VipLevel
    {
        set
        {
            // A null descriptor is ignored: the previous one is kept and no rebind happens.
            if (value == null)
                return;

            _vipLevel = value;
            // The flag is only written while VIP status is active; otherwise it keeps its prior
            // value, false for a fresh row.
            if (Game.State.VipStatusManager.VipStatusIsActive)
            {
                this.VipStatusIsActive = value.Level == Game.State.VipStatusManager.GetState().VipLevel;
            }

            MakeBindReadyAndRebindAll();
        }
    }

    [Bindable]
    private string Level
    {
        get { return _vipLevel.Level.ToString(); }
    }

    [Bindable]
    private string LevelDescription
    {
        get
        {
            // The localized prefix becomes part of the format string, with the comma-formatted
            // level filling {0} and the needed-points text filling {1}.
            return string.Format(ScriptLocalization.Get(localeLevel) + "{0}   {1}", _vipLevel.Level.ToCommaString(), GetNeededVipPoints());
        }
    }

    [Bindable]
    private bool VipStatusIsActive
    {
        get;
        set;
    }

    [Bindable]
    private string VipStatusTimer
    {
        get
        {
            return VipStatusIsActive ? ScriptLocalization.Active + ": " + Game.State.VipStatusManager.VipTimer : string.Empty;
        }
    }

    [Bindable]
    private Quaternion RotateOpenStatusIcon
    {
        get
        {
            var quaternion = Quaternion.identity;
            // An open row rotates the icon -90 degrees about Z; a closed row leaves it unrotated.
            quaternion.eulerAngles = new Vector3(0f, 0f, _detailsIsOpened ? -90 : 0);
            return quaternion;
        }
    }

    public void ShowOrHideDetails()
    {
        _detailsIsOpened = !_detailsIsOpened;
        if (_detailsIsOpened)
        {
            FillDescription();
        }
        else
        {
            ClearDescriptionContainer();
        }

        RebindAll();
    }

    private void ClearDescriptionContainer()
    {
        foreach (Transform child in _itemsContainer)
        {
            // Children are deactivated first because Destroy only takes effect at the end of the
            // frame, so they disappear at once.
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
        }
    }

    private void FillDescription()
    {
        if (_vipLevel == null)
            return;

        foreach (var boost in _vipLevel.Boosts)
        {
            // Zero-valued boosts get no row.
            if (boost.Value == 0)
                continue;

            var item = Instantiate(_itemBonusDescriptionPrefab);
            item.transform.SetParent(_itemsContainer, false);
            item.gameObject.SetActive(true);
            item.Initialize(boost);
        }
    }

    private string GetNeededVipPoints()
    {
        var vipPoints = Game.State.VipStatusManager.VipPoints;
        // Comparing first keeps the unsigned difference from going negative; e.g. 500 points
        // against a 2000 threshold shows 2000 - 500 = 1500 on a new line at size 30, and at or
        // above the threshold nothing is appended.
        if (vipPoints < _vipLevel.Points)
            return "\n" + string.Format("<size=30>" + ScriptLocalization.Get(localeLevelRequirements) + "</size>", (_vipLevel.Points - vipPoints).ToCommaString());

        return string.Empty;
    }
}
