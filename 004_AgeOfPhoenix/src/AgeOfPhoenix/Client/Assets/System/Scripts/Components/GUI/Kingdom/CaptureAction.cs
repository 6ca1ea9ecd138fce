/*
 * Shows capture, spy and joint-attack actions for a kingdom map cell, deciding from the cell's
 * object type, owner and march which buttons are visible. Init stores the location, reads the cell
 * from the grid and subscribes to grid cell changes, reacting only to changes at its own location.
 * UpdateState re-reads the cell object and rebinds everything. Every action first checks the city
 * shield, then opens the army-choosing tab or an onslaught popup.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Map.Managers;
using Map.Utils;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class CaptureAction : APropertyBindableBehaviour, IMapObjectContent
    {
        KingdomCellObjectRpc _cellObj;
        private KingdomLocation _location;
        private Lifetime _subscribedLifetime;

        [Bindable]
        public bool ShowSelf
        {
            get
            {
                // Hidden while no cell object is loaded. Otherwise it is hidden on the player's
                // own city cell, on a resource generator held by the player's march, on any user
                // city, and on an alliance hall owned by the player's alliance.
                if (_cellObj != null)
                {
                    var manager = Game.State.MapManager.Context;
                    var userMarch = manager.UserMarches;
                    if (!manager.User.IsPlayerCityCell(_location))
                    {
                        if (!(_cellObj.ObjectType == (int)KingdomCellObjectType.ResourceGenerator && userMarch.IsPlayerMarch(_cellObj.MarchId)) &&
                            _cellObj.ObjectType != (int)KingdomCellObjectType.UserCity &&
                            (_cellObj.ObjectType != (int)KingdomCellObjectType.AllianceHall || !Game.State.AlliancesManager.IsMyAlliance(_cellObj.CityAllianceId))
                        )
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        [Bindable]
        public bool ShowAttack
        {
            get
            {
                // The attack button also needs a march on the cell, except on alliance halls,
                // which qualify without one.
                return ShowSelf && (_cellObj.MarchId != null || _cellObj.ObjectType == (int)KingdomCellObjectType.AllianceHall);
            }
        }

        [Bindable]
        public bool CanAttack
        {
            get {return true;}
        }

        [Bindable]
        public bool IsSameAlliance
        {
            // Compares against the alliance info carried by the cell object, not the owning city's
            // alliance id used in ShowSelf.
            get { return _cellObj != null && Game.State.AlliancesManager.IsMyAlliance(_cellObj.ContextAllianceInfoCropped); }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            gameObject.SetActive(true);

            _location = location;
            UpdateState();

            // A refresh under the same lifetime keeps the existing subscription.
            if (!Equals(lifetime, _subscribedLifetime))
            {
                _subscribedLifetime = lifetime;
                Game.State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(lifetime, OnCellObjectChanged);
            }
            MakeBindReadyAndRebindAll();
        }

        private void OnCellObjectChanged(MapPoint objs)
        {
            // The grid reports changes for any cell, so only changes at this panel's location
            // cause a refresh.
            if (objs == _location)
            {
                UpdateState();
            }
        }
        private void UpdateState()
        {
            // Cleared first so that a location with no grid cell leaves the panel with no object,
            // which hides it through ShowSelf.
            _cellObj = null;
            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
            {
                _cellObj = cell.Data;
            }
            RebindAll();
        }

        public void Capture()
        {
            if (CheckForShield())
            {
                return;
            }
            // Shield check first, then the army-choosing tab opens in attack mode for this
            // location.
            UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenAttack(_location);
        }
        public void Spy()
        {
            if (CheckForShield())
            {
                return;
            }
            UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenSpy(_location);
        }

        public void Onslaught()
        {
            if (CheckForShield())
            {
                return;
            }

            var userInAlliance = Game.State.AlliancesManager.UserAllianceInfo != null;
            var haveShrineOfWar = Game.State.City.BuildingContstructed(BuildingType.ShrineOfWar);
            // The target counts as allied when it carries alliance info or when its level is 15 or
            // higher, so an unallied level-15 object still passes.
            var enemyInAlliance = _cellObj.ContextAllianceInfoCropped != null || (_cellObj.ObjectLevel >= 15);
            var hasRights = Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.InitiateJointAttackAction);

            // All four conditions must hold; otherwise every flag goes to the refusal popup so it
            // can show which ones failed.
            if (userInAlliance && haveShrineOfWar && enemyInAlliance && hasRights)
            {
                UI.OpenPopup(PopupId.OnslaughtBeginPopup, new OnslaughtBeginContent.Data {Location = _location});
            }
            else
            {
                UI.OpenPopup(PopupId.CantOnslaughtPopup, new CantOnslaughtContent.CantOnslaughtData
                {
                    EnemyInAlliance = enemyInAlliance,
                    HaveShrineOfWar = haveShrineOfWar,
                    YouInAlliance = userInAlliance,
                    HasRights = hasRights
                });
            }
        }
        /// <summary>
        /// Returns true after showing the shield popup, and callers stop there; a null cell object
        /// never counts as shielded.
        /// </summary>
        private bool CheckForShield()
        {
            if (_cellObj != null && _cellObj.ShouldShowCityShield)
            {
                UI.Popups.PopupsTemplate.ShowCantAttackShield();
                return true;
            }
            return false;
        }
    }
}
