/*
 * Shows one combat unit type's skin icon, with the window title set to its localized name.
 * ActivateCore stores the type, sets the title and rebinds, so CombatUnitSkin loads the icon
 * again.
 */
using System;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class CombatUnitSkinTab : ATab
    {
        private CombatUnitType _unitType;

        [Bindable]
        public AsyncSprite CombatUnitSkin
        {
            get { return _unitType == null ? null : IconPreloader.LoadIcon(_unitType, true); }
        }

        public void Open(CombatUnitType unitType)
        {
            OpenWindow(unitType);
        }

        protected override void ActivateCore(object data)
        {
            // "as" gives null for any other data, which empties the title and makes the skin
            // binding null.
            _unitType = data as CombatUnitType;
            ParentWindow.SetLocalizedTitle(_unitType == null ? string.Empty : _unitType.GetLocalizedName());
            MakeBindReadyAndRebindAll();
        }
    }
}
