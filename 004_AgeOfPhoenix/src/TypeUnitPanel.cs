/*
 * Shows one group of combat unit types. Init stores the list and the highlighted entry, takes the
 * kind from the first unit, loads that kind's icon and rebinds, so the bound name, icon and Troops
 * collection refresh together. SetupTroops is a per-item callback that fills each TroopItemSmall
 * with the army's total for that type and whether it is the active cell.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class TypeUnitPanel : APropertyBindableBehaviour
{
    private CombatUnitKind _unitType;
    private CombatUnitType _activeCell;
    private List<CombatUnitType> _unitList = new List<CombatUnitType>();

    [Bindable]
    private AsyncSprite Image { get; set; }

    [Bindable]
    private string TypeName
    {
        // The localization key is the enum name plus "_name", e.g. Infantry gives "Infantry_name".
        get { return ScriptLocalization.Get(string.Format("{0}_name", _unitType)); }
    }

    [Bindable]
    public Collection Troops
    {
        get { return _unitList.Count == 0 ? Collection.Default : new Collection(_unitList); }
    }

    public void Init(List<CombatUnitType> units, CombatUnitType activeCell)
    {
        _activeCell = activeCell;
        var rep = units.FirstOrDefault();
        // An empty units list makes FirstOrDefault return null, so the kind falls back to
        // Infantry.
        _unitType = rep != null ? rep.Kind : CombatUnitKind.Infantry;
        _unitList = units;


        Image = _unitType.LoadIcon();

        MakeBindReadyAndRebindAll();
    }

    public void SetupTroops(GameObject obj, object data, bool isNew)
    {
        var trItem = data as CombatUnitType;
        var script = obj.GetComponent<TroopItemSmall>();
        if (trItem != null && script != null)
        {
            var button = script.GetComponent<Button>();
            button.interactable = true;
            var count = Game.State.UserArmy.GetTotalAmount(trItem);
            // Equals marks the one entry matching the active cell for highlighting.
            script.Initialize(trItem, count, Equals(trItem, _activeCell));
        }
    }
}
