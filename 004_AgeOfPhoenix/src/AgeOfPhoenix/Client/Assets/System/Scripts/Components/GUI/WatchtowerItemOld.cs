/*
 * Exposes one watchtower entry as bindable properties for a UI row and handles that row's buttons;
 * the entry can be a monster, a resource generator or an observatory cell seen on the map. Init
 * stores the WatchTowerObject and rebinds, and every bindable getter then reads straight from that
 * object, so Init has to run before any binding is evaluated. Owner-related values all check
 * HasOwner first, so rows without a user yield null or empty values. The monster info button first
 * makes sure the current kingdom grid holds a cell object at the entry's location, then opens the
 * monster popup with only that location.
 */
using UnityEngine;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class WatchtowerItemOld : APropertyBindableBehaviour //old
    {
        /// <summary>
        /// Source of every displayed value; it is assigned only by Init.
        /// </summary>
        private WatchTowerObject _watchTowerObj;

        [Bindable]
        public AsyncSprite Image
        {
            get { return GetMapObjectImage(); }
        }

        [Bindable]
        public string Level
        {
            get { return _watchTowerObj.ObjectLevel.ToString(); }
        }

        /// <summary>
        /// The description string is the locale key, and its localized text is the format. The
        /// distance from the user's location is truncated to an integer, so 12.7 becomes 12.
        /// </summary>
        [Bindable, BindableDesc("Distance: {0} km")]
        private string Distance(string localeID)
        {
            return string.Format(localeID.Localize(), ((int)Game.State.MapManager.Context.User.Location.DistanceTo(Location)));
        }

        [Bindable]
        public string LocationText
        {
            get { return _watchTowerObj.Location.ToTagString(); }
        }

        [Bindable]
        public KingdomLocation Location
        {
            get { return _watchTowerObj.Location;}
        }

        [Bindable]
        public bool CanHaveOwner
        {
            // Monster cells report no possible owner; every other object type does.
            get { return _watchTowerObj.ObjectType != (int)KingdomCellObjectType.Monster;}
        }

        [Bindable]
        public bool HasOwner
        {
            get { return _watchTowerObj.UserInfo != null; }
        }

        private UserInfoCropped Owner
        {
            get { return _watchTowerObj.UserInfo; }
        }

        [Bindable]
        public AsyncSprite UserAvatar
        {
            get { return HasOwner ? IconPreloader.LoadAvatar(Owner.UserAvatarInfo) : null; }
        }

        [Bindable]
        public string UserName
        {
            get { return HasOwner ? Owner.UserName : string.Empty; }
        }

        [Bindable]
        public bool SameAlliance
        {
            // When the owner has no alliance info, a null alliance id is passed and IsMyAlliance
            // decides.
            get { return HasOwner && Game.State.AlliancesManager.IsMyAlliance(Owner.AllianceInfo == null ? null : Owner.AllianceInfo.AllianceId); }
        }

        [Bindable]
        public string MonsterName
        {
            get { return Game.Data.GetMonsterKindStr(_watchTowerObj.MonsterKindId).Localize(); }
        }

        [Bindable]
        public float MonsterHealthProgress
        {
            // Current health divided by the descriptor's full health for this kind and level; for
            // example, 300 of 1200 gives 0.25.
            get
            {
                var descriptor = Game.Data.GetMonsterDescriptor(_watchTowerObj.MonsterKindId, _watchTowerObj.ObjectLevel);
                return (float)_watchTowerObj.MonsterHealth / descriptor.Health;
            }
        }

        [Bindable]
        public string MonsterHealth
        {
            get { return MonsterHealthProgress.ToPersentString(); }
        }

        [Bindable]
        public string RemainTime
        {
            // Only monsters have a remaining time; every other type shows an empty string.
            get { return _watchTowerObj.ObjectType != (int)KingdomCellObjectType.Monster ? string.Empty : Game.State.EventsCalendarManager.GetRemindMonsterTimeStr(_watchTowerObj.MonsterKindId); }
        }

        /// <summary>
        /// Typed as System.Enum, with ReturnType telling the binder the concrete
        /// KingdomCellGeneratorType.
        /// </summary>
        [Bindable(ReturnType = typeof(KingdomCellGeneratorType))]
        public global::System.Enum GeneratorType
        {
            get { return (KingdomCellGeneratorType)_watchTowerObj.GeneratorKind; }
        }

        [Bindable]
        public string ReourceAmount
        {
            get { return _watchTowerObj.ResourcesAmount.ToResourceString(); }
        }

        [Bindable]
        public bool CanAttack
        {
            // Only cells owned by a user outside the player's alliance are attackable, so cells
            // without a user return false.
            get { return HasOwner && !SameAlliance; }
        }

        public void Init(WatchTowerObject watchTowerObj)
        {
            _watchTowerObj = watchTowerObj;
            MakeBindReadyAndRebindAll();
        }

        public void ShowUserInfo()
        {
            // Precondition: HasOwner is true.
            Owner.ShowInfo();
        }

        public void ShowMonsterInfo()
        {
            // Must run before OpenPopup so that the grid has an object at the location the popup
            // receives.
            CheckAndSetupCellObject();

            Game.UI.OpenPopup(
                PopupId.MonsterPopUp,
                _watchTowerObj.Location);
        }

        public void Attack()
        {
            Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_watchTowerObj.Location);
        }

        public void Spy()
        {
            Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenSpy(_watchTowerObj.Location);
        }

        public void OnLocationClick(object obj)
        {
            _watchTowerObj.Location.Open();
        }

        /// <summary>
        /// An existing grid object is left untouched. Only an empty cell gets a
        /// KingdomCellObjectRpc rebuilt from the watchtower data, with the owner's user name as
        /// city name (null if unowned) and no march id.
        /// </summary>
        private void CheckAndSetupCellObject()
        {
            var obj = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_watchTowerObj.Location);

            if (obj == null)
            {
                var newObj = new KingdomCellObjectRpc
                {
                    CityAllianceId = _watchTowerObj.CityAllianceId,
                    ContextAllianceInfoCropped = _watchTowerObj.ContextAllianceInfo,
                    CityName = _watchTowerObj.UserInfo == null ? null : _watchTowerObj.UserInfo.UserName,
                    GeneratorKind = _watchTowerObj.GeneratorKind,
                    MarchAllianceId = _watchTowerObj.MarchAllianceId,
                    MarchId = null,
                    MonsterHealth = _watchTowerObj.MonsterHealth,
                    MonsterKindId = _watchTowerObj.MonsterKindId,
                    ObjectLevel = _watchTowerObj.ObjectLevel,
                    ObjectType = _watchTowerObj.ObjectType
                };
                Game.State.MapManager.Context.CurrentKingdom.Grid.Update((MapPoint)_watchTowerObj.Location, newObj, false);
            }
        }

        /// <summary>
        /// Picks the icon by object type; any type other than the three handled cases yields null,
        /// meaning no image.
        /// </summary>
        private AsyncSprite GetMapObjectImage()
        {
            switch ((KingdomCellObjectType)_watchTowerObj.ObjectType)
            {
                case KingdomCellObjectType.Monster:
                    var monsterKindStr = Game.Data.GetMonsterKindStr(_watchTowerObj.MonsterKindId);
                    return IconPreloader.LoadMonsterIcon(monsterKindStr);

                case KingdomCellObjectType.ResourceGenerator:
                    var generatorKind = (KingdomCellGeneratorType)_watchTowerObj.GeneratorKind;
                    return IconPreloader.LoadResourceGeneratorPreview(generatorKind, _watchTowerObj.ObjectLevel);

                case KingdomCellObjectType.Observatory:
                    // Scales the level to an icon tier by rounding up. Level 10 gives 10/21*5 =
                    // 2.38, which becomes tier 3; level 21 gives 5.
                    return IconPreloader.LoadIcon(BuildingType.WatchTower, Mathf.CeilToInt((_watchTowerObj.ObjectLevel / 21f) * 5));//21- максимальный левел обсерватории

                default:
                    return null;
            }
        }
    }
}
