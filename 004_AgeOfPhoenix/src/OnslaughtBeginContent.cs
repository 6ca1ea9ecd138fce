/*
 * Popup for choosing when a joint attack on a map location starts, then handing off to the army
 * selection tab. The caller passes a Data object with the target location, an optional alliance
 * hall id and an NPC flag. Show resets the initialised flag and user id, opens the popup and fills
 * the option items.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using UnityEngine;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;

public partial class OnslaughtBeginContent : AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupContent
{
    public class Data
    {
        public KingdomLocation Location;
        public AllianceHallId HallId;
        public bool isNpc = false;
    }

    [SerializeField]
    Transform _itemsContainer;
    [SerializeField]
    GenericBindableWidget _itemPrefab;
    UserId _userId;

    Data _targetData;
    /// <summary>
    /// Overwritten from the toggles on each accepted select click; In1Hour is only the initial
    /// value.
    /// </summary>
    private JointAttackStartSpan selected=JointAttackStartSpan.In1Hour;
    /// <summary>
    /// Maps each option toggle to the start span it stands for.
    /// </summary>
    private Dictionary<Toggle, JointAttackStartSpan> toggles = new Dictionary<Toggle, JointAttackStartSpan>();
    
    bool _inited = false;
    
    protected override void Show(object data)
    {
        // A non-Data object makes this cast throw; null returns before the popup opens.
        _targetData = (Data)data;
        if (_targetData == null)
            return;

        _inited = false;
        _userId = default(UserId);
        
        base.Show(data);

        FillItems();
    }

    public void OnSelectClick()
    {
        if (!_inited)
            return;

        // Expects a toggle to be on; if several are on, the first in the key list wins.
        var enabledToggle = toggles.Keys.ToList().Find(t => t.isOn == true);
        selected = toggles[enabledToggle];

        // A hall id is checked before the NPC flag, and in this case the user id is still the
        // default set in Show. Every branch calls Back(true) before opening ChooseArmy, and the
        // unit filter leaves out Hero and Learner units.
        if (_targetData.HallId != null)
        {
            Game.UI.Manager.Back(true);
            Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, (int)ChooseArmyTab.Tabs.Regular).Open(_targetData.Location, MarchKind.JoinAttackMarch,
                    unitType => unitType.Kind != CombatUnitKind.Hero && unitType.Kind != CombatUnitKind.Learner, _userId, _targetData.HallId, selected);
            return;
        }

       if(_targetData.isNpc)
        {
            Game.UI.Manager.Back(true);
            Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, (int)ChooseArmyTab.Tabs.Regular).OpenNpcJointAttack(_targetData.Location, selected);
       }
       else
       {
        // The army tab opens only when the cell info arrives, carrying the city owner's user id,
        // else the march owner's, else the default id.
        Game.State.MapManager.Context.CurrentKingdom.Info.Request(LifetimeDefinition.Lifetime, _targetData.Location, (cellInfo) =>
        {
            _userId = default(UserId);
            if (cellInfo != null)
            {
                UserInfoCropped info = cellInfo.CityOwnerInfo ?? cellInfo.MarchOwnerInfo;
                if (info != null)
                    _userId = info.UserId;
            }

            Game.UI.Manager.Back(true);
            Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, (int)ChooseArmyTab.Tabs.Regular).Open(_targetData.Location, MarchKind.JoinAttackMarch,
                    unitType => unitType.Kind != CombatUnitKind.Hero && unitType.Kind != CombatUnitKind.Learner, _userId, _targetData.HallId, selected);
        });
       }

    }


}
