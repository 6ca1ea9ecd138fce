/*
 * Popup offering to recall one of the user's marches by spending a recall-march card from
 * inventory. Show takes a MarchId, wires the item widget so applying the card calls RecallMarch,
 * starts a timer on the march's timer id and asks for the destination cell in the background. It
 * also listens to march changes and closes itself as soon as this march changes, which includes
 * the change caused by the recall.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class RecallMarchContent : PopupContent
    {
        MarchId _marchId;
        MarchInfo _marchInfo;
        InventoryItem _item;

        KingdomCellObjectRpc _destCell;

        [SerializeField]
        TimerWidget _timer;
        [SerializeField]
        GenericItemWidget _itemWidget;
        

        protected override void Show(object data)
        {
            // Data that is not a MarchId yields null and leaves the popup unopened.
            _marchId = data as MarchId;

            if (_marchId == null)
                return;

            _item = Game.State.Inventory.GetEx(ItemKind.CardRecallMarch.ToString());
            _itemWidget.Init(_item);
            // The applied item id is ignored; applying the card recalls the march held in
            // _marchId.
            _itemWidget.ApplyAction = (id) =>
            {
                RecallMarch();
            };
            _itemWidget.AutoApply = true;
            _itemWidget.gameObject.SetActive(true);

            _marchInfo = Game.State.MapManager.Context.UserMarches.GetMarchInfo(_marchId);

            _timer.Initialize(_marchInfo.TimerInfo.Id);
            // The timer runs inverted while the march is already moving backward.
            _timer.Inverse = _marchInfo.MarchState == (int)MarchState.MovingBackward;

            // Destination cell is fetched asynchronously; RecallMarch reads its type and skips the
            // analytics event if this has not arrived.
            Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(_marchInfo.DestinationLocation)
                .Then(cell => _destCell = cell);
            
            InitTimer();

            Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(LifetimeDefinition.Lifetime, OnMarchChanged);
            base.Show(data);
        }

        private void OnMarchChanged(MarchInfo march)
        {
            if (march.MarchId.Equals(_marchId))
                CloseSelf();
        }

        /// <summary>
        /// Reads the march info again by id and reapplies its timer id and direction to the timer
        /// widget.
        /// </summary>
        void InitTimer()
        {
            var marchInfo = Game.State.MapManager.Context.UserMarches.GetMarchInfo(_marchId);

            _timer.Initialize(marchInfo.TimerInfo.Id);
            _timer.Inverse = marchInfo.MarchState == (int)MarchState.MovingBackward;

        }

        /// <summary>
        /// Sends the recall request, then logs analytics using the march info captured in Show.
        /// </summary>
        void RecallMarch()
        {
            Game.State.MapManager.Context.UserMarches.RecallMarch(_marchId);
            if (_destCell != null)
                AnalyticsContext.LogMarchCancelledEvent((MarchKind)_marchInfo.MarchKind, (KingdomCellObjectType) _destCell.ObjectType,_marchInfo.DestinationLocation.ToShortString(), Game.State.Hero.InMarch);
        }
    }
}
