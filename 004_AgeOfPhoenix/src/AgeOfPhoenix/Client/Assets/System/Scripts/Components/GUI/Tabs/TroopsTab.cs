using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// The barracks' unit types, each as a troop card with the amount the player has; a card opens
    /// the unit's info, train or dismiss view.
    /// </summary>
    public class TroopsTab : AnItemsTab
    {
        [Bindable]
        public Collection Troops
        {
            get { return new Collection(Game.Data.GetBarracksCombatUtits()); }
        }

        /// <summary>
        /// Opens only when the city has barracks; the cell of the highest-level one is the window
        /// data.
        /// </summary>
        public override void Open()
        {
            var cellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Barracks);
            if (cellId == null)
            {
                return;
            }

            OpenWindow(cellId);
        }

        protected override void ActivateCore(object data)
        {
            Game.State.UserArmy.ListenArmyChange(Lifetime, RebindOnArmyChanged);

            MakeBindReadyAndRebindAll();
        }

        public void SetupTroop(GameObject gObj, object data, bool isNew)
        {
            var type = (CombatUnitType)data;
            gObj.GetComponent<TroopItem>().Initialize(type, Game.State.UserArmy.GetTotalAmount(type));
        }

        private void RebindOnArmyChanged(CityArmyChangedNotification notification)
        {
            RebindAll();
        }
    }
}
