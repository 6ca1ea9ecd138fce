/*
 * Binds a map panel to whoever holds one kingdom cell. Init stores the location and lifetime, then
 * subscribes to hero and grid events, and each event for that location runs UpdateState.
 * UpdateState clears the cached cell object and owner info, looks the cell up again and fetches
 * the owner asynchronously before rebinding. Satellite cities take the owner id from their
 * satellite data and fetch it by user id, while other cell types ask the kingdom info service for
 * the city or march owner. Most bindable getters derive from these two cached values and return
 * empty values until ShowInfo holds and the owner info has arrived.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
    using static AgeOfPhoenix.Client.Assets.System.Core.Game;
    using AgeOfPhoenix.Client.System.Scripts;
    using AgeOfPhoenix.Client.System.Core.Extensions;
    using Binding;
    using global::Map.Objects;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;
    using UnityEngine;
    using System;

    public class CaptureInfo : APropertyBindableBehaviour, IMapObjectContent
    {
        private KingdomLocation _location;
        /// <summary>
        /// Lifetime the event subscriptions were made under; Init compares against it so repeated
        /// calls with the same lifetime do not subscribe twice.
        /// </summary>
        private Lifetime _subscribedLifetime;
        private KingdomCellObjectRpc _cellObj;
        private UserInfoCropped _userInfo;
        private Lifetime _lifetime;
        /// <summary>
        /// Incremented on every UpdateState; a satellite owner reply that captured an older value
        /// is dropped, so a slow response cannot overwrite a newer state.
        /// </summary>
        private int _stateVersion;

        [Bindable]
        public bool ShowInfo
        {
            get
            {
                // A user city always shows its owner, a resource generator only while a march
                // occupies it, and a satellite city only once its satellite data names an owner;
                // any other type shows nothing.
                if (_cellObj == null)
                {
                    return false;
                }
                if (_cellObj.ObjectType == (int)KingdomCellObjectType.UserCity)
                {
                    return true;
                }
                if (_cellObj.ObjectType == (int)KingdomCellObjectType.ResourceGenerator)
                {
                    return _cellObj.MarchId != null;
                }
                if (_cellObj.ObjectType == (int)KingdomCellObjectType.SatelliteCity)
                {
                    return (_cellObj.SatelliteData != null && _cellObj.SatelliteData.Owner != null);
                }
                return false;
            }
        }

        [Bindable]
        public string PlayerName
        {
            get
            {
                return (!ShowInfo || (_userInfo == null)) ? string.Empty : _userInfo.UserName;
            }
        }

        [Bindable]
        public string CityName
        {
            get
            {
                return (!ShowInfo || (_userInfo == null)) ? string.Empty : _userInfo.CityName;
            }
        }

        [Bindable]
        public string PowerText
        {
            get
            {
                return (!ShowInfo || (_userInfo == null)) ? string.Empty : _userInfo.Influence.ToCommaString();
            }
        }

        [Bindable]
        public string Alliance
        {
            get
            {
                return (!ShowInfo || ((_userInfo == null) || (_userInfo.AllianceInfo == null))) ? string.Empty : _userInfo.AllianceInfo.GetNameWithTag();
            }
        }

        [Bindable]
        public bool HasAlliance
        {
            get
            {
                return (this.ShowInfo && ((this._userInfo != null) && (this._userInfo.AllianceInfo != null)));
            }
        }

        [Bindable]
        public string Statistic { get { return string.Empty; } }

        [Bindable]
        public string Captured
        {
            get
            {
                // ShowInfo is tested first, so a null cell object never reaches the ObjectType
                // check. User cities, and cells where ShowInfo is false, get the "PlayerInfo" text
                // with a colon appended; other shown cells get the "Captured_by" text.
                return ((this.ShowInfo && (this._cellObj.ObjectType != (int)KingdomCellObjectType.UserCity))) ? I2.Loc.ScriptLocalization.Get("Captured_by") : string.Format("{0}:", I2.Loc.ScriptLocalization.Get("PlayerInfo"));
            }
        }

        [Bindable]
        public AsyncSprite Icon
        {
            get
            {
                return (!ShowInfo || (_userInfo == null)) 
                    ? null 
                    : IconPreloader.LoadAvatar(_userInfo, false);
            }
        }

        [Bindable]
        public UserInfoCropped UserInfo
        {
            // Exposes the owner only when HaveSocialId holds, otherwise null.
            get { return HaveSocialId ? _userInfo : null; }
        }

        [Bindable]
        private AllianceBanner UserAllianceBunner
        {
            get
            {
                return (this.ShowInfo && (this._userInfo != null) && (this._userInfo.AllianceInfo != null)) ? this._userInfo.AllianceInfo.AllianceBanner : null;
            }
        }

        [Bindable]
        public bool HaveSocialId
        {
            get
            {
                // True when GetSocialIdsIndex("fb", false) returns a non-negative index or the
                // owner's SocialId begins with "fb".
                return ShowInfo && _userInfo != null && (_userInfo.GetSocialIdsIndex("fb", false) >= 0
                                                         || _userInfo.SocialId.StartsWith("fb"));
            }
        }

        [Bindable]
        public bool ShowAvatar
        {
            get
            {
                // && binds tighter than ||, so this reads (HaveSocialId && UserInfo != null) ||
                // Icon != null. UserInfo is non-null whenever HaveSocialId holds, so the first
                // term reduces to HaveSocialId.
                return HaveSocialId && UserInfo != null || Icon != null;
            }
        }

        [Bindable]
        public bool ShowNewbieWarning
        {
            get
            {
                // Warns about a cell outside the player's alliance whose object level is 6 or
                // below while the player's highest Citadel is above 6. For example, a level 5
                // object against a level 7 Citadel shows the warning, but a level 7 object does
                // not, and neither does any object when the Citadel is level 6.
                return _cellObj != null &&
                       !State.AlliancesManager.IsMyAlliance(_cellObj.ContextAllianceInfoCropped) &&
                       _cellObj.ObjectLevel <= 6 && State.City.GetMaxLevelBuildingByType(BuildingType.Citadel).Level > 6;
            }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            // Must be set before UpdateState, which passes it to the info request and checks it in
            // the satellite reply.
            _lifetime = lifetime;
            gameObject.SetActive(true);
            _location = location;
            MapCell cell = State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            _cellObj = ((cell != null)) ? cell.Data : null;

            UpdateState();
            // Binds whatever UpdateState cached synchronously; owner info that is fetched
            // asynchronously calls RebindAll again when it arrives.
            MakeBindReadyAndRebindAll();
            // A refresh under the same lifetime keeps the existing subscriptions.
            if (Equals(lifetime, _subscribedLifetime))
            {
                return;
            }
            _subscribedLifetime = lifetime;
            State.Hero.ListenHeroChange(lifetime, OnHeroChanged);
            // The added-cell callback drops its second argument. Additions, updates and removals
            // all end in UpdateState, but only for this panel's location.
            State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellAdded(lifetime, (mapCell, b) => OnCellObjChanged(mapCell));
            State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellUpdated(lifetime, OnCellObjChanged);
            State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellRemoved(lifetime, OnCellObjRemoved);
        }

        private void OnHeroChanged(HeroInfo hero)
        {
            UpdateState();
        }

        private void OnCellObjChanged(MapCell mapCell)
        {
            if (mapCell.IsLocation(_location))
            {
                UpdateState();
            }
        }

        private void OnCellObjRemoved(global::Map.Utils.MapPoint mapCell)
        {
            if (mapCell == _location)
            {
                UpdateState();
            }
        }

        private void UpdateState()
        {
            // Cleared first so that a lookup finding no cell, or a request still pending, leaves
            // the panel empty rather than showing the previous owner.
            _cellObj = null;
            _userInfo = null;
            _stateVersion++;
            MapCell mapCell = State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (mapCell != null)
            {
                _cellObj = mapCell.Data;
                UserId userId = null;
                // ObjectType is stored as an int and cast to the enum to choose how the owner is
                // fetched.
                switch ((KingdomCellObjectType)_cellObj.ObjectType)
                {
                    default:
                        // Every type other than satellite city takes this path. The reply prefers
                        // the city owner and falls back to the march owner, and a null reply
                        // leaves the owner cleared.
                        State.MapManager.Context.CurrentKingdom.Info.Request(_lifetime, _location, info =>
                        {
                            _userInfo = null;
                            if (info != null)
                            {
                                _userInfo = info.CityOwnerInfo ?? info.MarchOwnerInfo;
                            }
                            RebindAll();
                        });
                        break;
                    case KingdomCellObjectType.SatelliteCity:
                        userId = _cellObj.SatelliteData != null ? _cellObj.SatelliteData.Owner : null;
                        // A spawn place with no owner starts no request and rebinds to the empty state.
                        if (userId != null)
                        {
                            // Captures the version so the reply can tell whether UpdateState ran
                            // again, or the lifetime ended, before it returned. For example, the
                            // reply captures 3, a grid update raises _stateVersion to 4, and the
                            // late reply returns without touching _userInfo.
                            int version = _stateVersion;
                            Rpc.GetUserInfo(userId).Then(info =>
                            {
                                if (version != _stateVersion || _lifetime.IsTerminated)
                                {
                                    return;
                                }
                                _userInfo = null;
                                if (info != null)
                                {
                                    _userInfo = info;
                                }
                                RebindAll();
                            });
                        }
                        else
                        {
                            RebindAll();
                        }
                        break;
                }
            }
            else
            {
                RebindAll();
            }
        }

        public void ShowUserInfo()
        {
            // Requires owner info to have been loaded, since it calls straight through _userInfo.
            _userInfo.ShowInfo();
        }
    }
}
