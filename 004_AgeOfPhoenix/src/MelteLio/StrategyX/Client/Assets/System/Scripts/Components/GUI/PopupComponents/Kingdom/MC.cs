/*
 * Popup contents for three kinds of NPC objects on the kingdom map. Each Show accepts only a
 * KingdomLocation, looks up the grid cell there, caches its data in _cellObj (null when there is
 * no cell) and rebinds. The ally and orc popups show actions for the player's own NPC and a
 * warning otherwise. The citadel popup asks the server for a tile descriptor and shows actions
 * only when the citadel is Hostile. The button handlers open army-choice tabs or onslaught popups.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class NpcAllyContent : MapObjectPopupContent
    {
        #region Binding
        [Binding.Bindable]
        private bool ShowWarning => _cellObj != null && !_cellObj.IsMyNpc;
        [Binding.Bindable]
        private bool ShowActionsPanel => _cellObj != null && _cellObj.IsMyNpc;
        #endregion

        protected override void Show(object data)
        {
            // A payload that is not a location returns before base.Show is called.
            if (!(data is KingdomLocation))
                return;
            base.Show(data);
            
            _location = (KingdomLocation)data;
            // Reset so data from a previously shown location is not kept when this cell is empty.
            _cellObj = null;

            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
                _cellObj = cell.Data;

            MakeBindReadyAndRebindAll();
        }

        [Binding.DocumentBindingById(PopupFields.NpcAlly_SendReinforcement)]
        public void SendReinforcement()
        {
            // With no army in the city, an OK dialog is shown instead of the army selection.
            if (Game.State.UserArmy.GetAmountInCityTotal() <= 0)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data
                {
                    Content = I2.Loc.ScriptLocalization.not_enough_army
                });
                return;
            }

            var campaignReq = new CampaignActOrQuestRequest();
            var currentCampaignAct = Game.State.CampaignManager.CurrentAct;
            var tab = Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy);
            // Passes the points still needed for the current campaign act. For example, Goal 100
            // and CurrentPoints 40 give 60.
            tab.OpenCampaignSpendArmy(_location, campaignReq, (ulong)(currentCampaignAct.Goal - currentCampaignAct.CurrentPoints));
        }
    }
    
    public class NpcCitadelContent : MapObjectPopupContent
    {
        /// <summary>
        /// Stays false until the descriptor answer arrives, so the warning is shown first.
        /// </summary>
        private bool canAttack;
        #region Binding
        [Binding.Bindable]
        private bool ShowWarning => !canAttack;
        [Binding.Bindable]
        private bool ShowActionsPanel => canAttack;
        #endregion

        protected override void Show(object data)
        {
            if (!(data is KingdomLocation))
                return;

            base.Show(data);
            
            _location = (KingdomLocation)data;
            _cellObj = null;

            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
                _cellObj = cell.Data;
            
            // The descriptor is requested only when cell data exists. Without it, canAttack keeps
            // its current value.
            if (_cellObj != null)
            Game.Rpc.GetTileDescriptor(new TileInfo()
            {
                Location = _location,
                ObjectType = _cellObj.ObjectType
            }).Then(r =>
            {
                // Only the Hostile state enables actions. The answer arrives after the initial
                // bind, so the callback rebinds.
                canAttack = r.NpcCitadelState == NpcCitadelState.Hostile;
                RebindAll();
            });

            MakeBindReadyAndRebindAll();
        }

        #region Button action
        [Binding.DocumentBindingById(PopupFields.NpcCitadel_Spy)]
        public void Spy()
        {
            var tab = Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy);
            tab.OpenSpy(_location);
        }

        [Binding.DocumentBindingById(PopupFields.NpcCitadel_JointAttack)]
        public void JointAttack()
        {
            // An onslaught starts only when all three checks pass: the player is in an alliance,
            // has built the Shrine of War, and holds the joint-attack right. Otherwise the refusal
            // popup receives each flag separately.
            var youInAlliance = Game.State.AlliancesManager.UserAllianceInfo != null;
            var haveShrineOfWar = Game.State.City.BuildingContstructed(BuildingType.ShrineOfWar);
            var hasRights = Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.InitiateJointAttackAction);

            if (youInAlliance && haveShrineOfWar && hasRights)
            {
                Game.UI.OpenPopup(PopupId.OnslaughtBeginPopup, new OnslaughtBeginContent.Data
                {
                    Location = _location,
                    isNpc = true
                });
            }
            else
            {
                Game.UI.OpenPopup(PopupId.CantOnslaughtPopup, new CantOnslaughtContent.CantOnslaughtData
                {
                    HaveShrineOfWar = haveShrineOfWar,
                    YouInAlliance = youInAlliance,
                    HasRights = hasRights,
                    IsAllianceHallOnslaught = true
                });
            }
        }
        #endregion
    }
    
    public class NpcOrcsContent : MapObjectPopupContent
    {
        #region Binding
        /// <summary>
        /// Same rule as the ally popup: actions for the player's own NPC, a warning otherwise, and
        /// neither without cell data.
        /// </summary>
        [Binding.Bindable]
        private bool ShowWarning => _cellObj != null && !_cellObj.IsMyNpc;
        [Binding.Bindable]
        private bool ShowActionsPanel => _cellObj != null && _cellObj.IsMyNpc;
        #endregion

        protected override void Show(object data)
        {
            if (!(data is KingdomLocation))
                return;
            base.Show(data);
            _location = (KingdomLocation) data;
            _cellObj = null;

            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
                _cellObj = cell.Data;
    
            MakeBindReadyAndRebindAll();
        }
    }
}
