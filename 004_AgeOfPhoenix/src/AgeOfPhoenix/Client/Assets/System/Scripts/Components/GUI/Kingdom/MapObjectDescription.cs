/*
 * Exposes bindable display values for one kingdom map cell, read from the cell object currently
 * stored in the kingdom grid: its location, level, description and icons, plus a health bar for
 * monsters. Init stores the location, loads the cell's data through UpdateState and subscribes to
 * grid cell changes. After that, any change at that location re-reads the data and rebinds every
 * property. Every getter reads the cached cell object, and when it is null they fall back to empty
 * strings, null icons or false.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Controls;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Map.Managers;
using Map.MapLogics;
using Map.Navigation;
using Map.Objects;
using Map.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom {
    public class MapObjectDescription : APropertyBindableBehaviour, IMapObjectContent
    {
        private KingdomLocation _location;
        private KingdomCellObjectRpc _cellObj;
        private Lifetime _subscribedLifetime;
        
        [Bindable]
        public string LocationText
        {
            get { return _location == null ? string.Empty : _location.ToString(); }
        }
        [Bindable]
        public string LevelText
        {
            get { return _cellObj == null ? string.Empty : _cellObj.ObjectLevel.ToString(); }
        }

        [Bindable]
        public bool HasLevel
        {
            // A level of zero or below counts as no level, so the level display hides even when a
            // cell object exists.
            get { return _cellObj != null && _cellObj.ObjectLevel > 0; }
        }

        [Bindable]
        public string Description
        {
            get { return _cellObj == null ? string.Empty : _cellObj.GetDescription(); }
        }

        [Bindable]
        public bool HasDetailInfo
        {
            // HealthBarValue and ImageBig return their defaults unless the cell holds a monster.
            get { return _cellObj != null && _cellObj.ObjectType == (int)KingdomCellObjectType.Monster; }
        }
        
        
        [Bindable]
        public bool InAllianceHallArea
        {
            get { return InHallArea(); }
        }

        [Bindable]
        public float HealthBarValue
        {
            get
            {
                if (!HasDetailInfo)
                    return 0;
                // Full health comes from the descriptor for this monster kind and level, and the
                // bar is current health over full health. For example, 250 of 1000 gives 0.25.
                var desc = Game.Data.GetMonsterDescriptor(_cellObj.MonsterKindId, _cellObj.ObjectLevel);
                return (float)_cellObj.MonsterHealth / (float)desc.Health;
            }
        }

        [Bindable]
        public string HealthText
        {
            // The lower bound of 0.001 keeps the value given to the percent formatter above zero,
            // including when the bar value is 0.
            get { return Mathf.Clamp(HealthBarValue, 0.001f, float.MaxValue).ToPersentString(); }
        }

        [Bindable]
        public AsyncSprite Image
        {
            get { return _cellObj == null ? null : _cellObj.GetIcon(); }
        }

        [Bindable]
        public AsyncSprite ImageBig
        {
            get { return !HasDetailInfo ? null : _cellObj.GetBigIcon(); }
        }

        [Bindable]
        public bool IsAllianseHall
        {
            get { return false; }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            gameObject.SetActive(true);
            _location = location;
            _cellObj = null;
            UpdateState();
            // The subscription lasts only as long as the popup's lifetime. Re-Init during a
            // refresh under the same lifetime keeps the existing subscription.
            if (!Equals(lifetime, _subscribedLifetime))
            {
                _subscribedLifetime = lifetime;
                Game.State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(lifetime, OnCellObjChanged);
            }
            MakeBindReadyAndRebindAll();
        }

        private void OnCellObjChanged(MapPoint cell)
        {
            if (cell == _location)
                UpdateState();
        }
        
        public void UpdateState()
        {
            // The cached object is reset first, so a cell no longer in the grid yields empty
            // bindings instead of the previous cell's values.
            _cellObj = null;
            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if(cell != null)
            {
                _cellObj = cell.Data;
            }
            RebindAll();
        }
        
        public void ShowDetailInfo()
        {
            Game.UI.OpenPopup(PopupId.MonsterInfoPopUp, _location);
        }

        private bool InHallArea()
        {
            // Only alliance halls that are not portals can be deposit areas. Any other cell, or no
            // cell, returns false before the manager is asked.
            if (_cellObj == null || _cellObj.ObjectType != (int) KingdomCellObjectType.AllianceHall || _cellObj.GeneratorKind == (int) AllianceHallGeneratorKind.Portal)
                return false;
            AllianceHallEssentialInfo ignore;
            // Only the boolean result is used, and the hall info is discarded.
            return Game.State.AllianceHallManager.GetAllianceHallForDeposite(_location, out ignore);
        }
    }
}
