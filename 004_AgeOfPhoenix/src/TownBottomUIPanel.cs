/*
 * Drives the town's bottom-bar buttons for alliance help, incoming attacks and the free shield
 * through bindable properties read from game state. Init creates a lifetime under Game.Lifetime,
 * ties every state subscription to it and has each one call RebindAll, so every bound value is
 * re-read on any of those changes. OnDestroy terminates that lifetime, which ends the
 * subscriptions together with the panel.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Lifetimes = MelteLio.StrategyX.Client.Api.Lifetimes;

	public class TownBottomUIPanel : UIController 
	{
		#region Binding Preporties

		[Bindable]
	    bool ShowAllianceHelpButton
	    {
	        // The button is hidden when the help count is zero or below.
	        get { return Game.State.AlliancesManager.CurrentNumberOfAllinaceHelp > 0; }
	    }

	    [Bindable]
	    string NumberOfAllianceHelp
	    {
	        get { return Game.State.AlliancesManager.CurrentNumberOfAllinaceHelp.ToString(); }
	    }

	    [Bindable]
	    bool ShowIncomingAttacksButton
	    {
	        // Any() shows the button as soon as there is at least one incoming attack.
	        get { return Game.State.MapManager.Context.IncomingAttack.Any(); }
	    }

	    [Bindable]
	    string NumberIncomingAttacks
	    {
	        get { return Game.State.MapManager.Context.IncomingAttack.Count.ToString(); }
	    }

	    [Bindable]
        bool ShowFreeShieldTimer
	    {
	        // The shield timer shows only while a free shield cannot be applied.
	        get { return !Game.State.FreeShieldManager.CanApplyFreeShield; }
	    }

	    [Bindable]
	    string FreeShieldTimer
	    {
	        get { return Game.State.FreeShieldManager.Timer; }
	    }

        #endregion

        #region Lifecycle
	    private void Start()
	    {
	        Init();
	    }

        void OnDestroy()
	    {
	        LifetimeDefinition.Terminate();
	    }
	    #endregion

        private void Init()
        {
            // LifetimeDefinition must be set before the subscriptions below use its Lifetime, and
            // OnDestroy terminates it.
            LifetimeDefinition = Lifetimes.Lifetimes.Define(Game.Lifetime);
            Game.State.AlliancesManager.SubscribeNumberOfHelpChanged(LifetimeDefinition.Lifetime, notif =>
            {
                RebindAll();
            });
            Game.State.AlliancesManager.SubscribeOnExpelFromAlliance(LifetimeDefinition.Lifetime, RebindAll);
            Game.State.MapManager.Context.IncomingAttack.SubscribeOnChanged(LifetimeDefinition.Lifetime, (id, action) =>
            {
                RebindAll();
            });
            Game.State.CityButtonsManager.SubscribeOnStateCaptured(LifetimeDefinition.Lifetime, RebindAll);
            Game.State.FreeShieldManager.SubscribeOnFreeChestStateChanged(LifetimeDefinition.Lifetime, RebindAll);
            // Runs the first binding pass after all subscriptions are in place.
            MakeBindReadyAndRebindAll();
        }


        public void OnAllianceHelpClick()
        {
            // Opens the alliance help window on its UpgradeHelp tab.
            Game.UI.GetTab<Alliance_HelpUpgradeTab>(WindowId.AllianceHelpUpgrade, (int)Alliance_HelpUpgradeTabType.UpgradeHelp).Open();
	    }

        public void OnIncomingAttacksClick()
	    {
	        // Opens the incoming attacks window on the RecourceProtection tab type.
	        Game.UI.GetTab<IncomingAttackListTab>(WindowId.IncomingAttacks, (int)IncomingAttackListTab.IncomingAttackType.RecourceProtection).Open();
	    }

        public void OnFreeShieldClick()
        {
            Game.UI.OpenPopup(PopupId.FreeShieldPopup);
        }
    }
