/*
 * Lists the resources stored in a kingdom cell as ResourceInfoItem rows. During the tutorial the
 * tutorial cell info is used at once. Otherwise the cell info is requested asynchronously for the
 * given lifetime. When it arrives, the list is rebound and a subscription to cell changes is made,
 * which filters for this location. Each row is filled by SetupResourceInfo with the current cell
 * info.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Linq;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class ResourcesInfo : Binding.APropertyBindableBehaviour, IMapObjectContent
    {   
        private KingdomLocation _location;
        private KingdomCellInfo _cellInfo;

        private TimerInfo _gatheringTimer;

        #region Binding

        [Binding.Bindable]
        public Binding.Collection Resources => _cellInfo == null || _cellInfo.ResourceStorage == null
            ? Binding.Collection.Default
            : new Binding.Collection(_cellInfo.ResourceStorage.Resources.Where(r => r.Amount != 0 || r.Delta != 0));

        #endregion

        private Lifetime _lifetime;

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            _lifetime = lifetime;
            gameObject.SetActive(true);
            _location = location;
            // Cleared so a reused component does not show the previous location's resources while
            // the request is pending.
            _cellInfo = null;
            
            if (Game.TutorialManager.TutorialInProgress)
            {
                _cellInfo = Game.State.MapManager.Tutorial.TutorialCellInfo;
                MakeBindReadyAndRebindAll();
                return;
            }

            // The change subscription is made only inside the callback, after the first answer
            // arrives, and with the same lifetime.
            Game.State.MapManager.Context.CurrentKingdom.Info.Request(_lifetime, _location, (KingdomCellInfo info) =>
            {
                _cellInfo = info;
                RebindAll();
                Game.State.MapManager.Context.CurrentKingdom.Info.SubscribeCellInfoChanged(lifetime, OnCellinfoChanged);
            });
            // Binds immediately with no cell info, so the list stays empty until the request
            // answers.
            MakeBindReadyAndRebindAll();
        }

        private void OnCellinfoChanged(MapPoint location, KingdomCellInfo cellInfo)
        {
            // Change events for other cells are ignored.
            if (location.Equals(_location))
            {
                _cellInfo = cellInfo;
                RebindAll();
            }
        }

        [Binding.ListInitializer("resources")]
        public void SetupResourceInfo(GameObject gObj, object data, bool isNew)
        {
            var res = (ResourceInfo) data;
            var item = gObj.GetComponent<ResourceInfoItem>();
            // Every row receives the same cell info, whose storage timestamp drives its amount
            // extrapolation.
            item.Init(res, _cellInfo, _location);
        }
    }
}
