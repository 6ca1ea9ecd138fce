/*
 * A debug tab that shows connection and user details and turns button and input-field actions into
 * cheat RPC calls on the game's Rpc service. ActivateCore fills the info text, subscribes to
 * settings changes for the tab's Lifetime and rebinds, so bound properties such as
 * ShowDebugLoginWnd stay in step with the shared settings object. Inventory cheats all build
 * InventoryItem arrays and go through AddToInventory, which packs them into one LootBag per call.
 * The other actions each send a single RPC, except GenerateLadders, which sends two, and
 * CompleteCampaignTutorial, which repeats act completion in a coroutine, one call after another.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Facebook.Unity;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityTools;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class DebugSettingsTab : ATab
    {
        [SerializeField]
        Text _debugText;

        /// <summary>
        /// Read-only in practice: the value always comes from PlayerPrefs under the login-token
        /// key, or an empty string when none is stored.
        /// </summary>
        [Binding.Bindable]
        public string LoginToken
        {
            get
            {
                return PlayerPrefs.GetString(SettingsHelper.LoginTokenParamKey, string.Empty);
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads and writes the shared game settings directly, so a bound toggle edits the live
        /// setting, which OnDisable then persists.
        /// </summary>
        [Binding.Bindable]
        public bool ShowDebugLoginWnd
        {
            get
            {
                return Assets.System.Core.Game.Settings.ShowDebugLoginWnd;
            }
            set
            {
                Assets.System.Core.Game.Settings.ShowDebugLoginWnd = value;
            }
        }

        [SerializeField]
        InputField _inpputField;

        [SerializeField]
        InputField _consoleInputField;

        [SerializeField]
        InputField fbUrlInput;

        /// <summary>
        /// The info line reads the current connection host and start-user info at activation time;
        /// it is not refreshed until the tab is activated again.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            _debugText.text = "Server: " + Assets.System.Core.Game.ConnectionManager.ServerHostname + "\n" +
                          "Version: " + Application.version + "; " +
                          "ID: " + Assets.System.Core.Game.State.StartUserInfo.UserId + "; " +
                          "K: " + Assets.System.Core.Game.State.StartUserInfo.KingdomId;

            // The subscription is tied to the tab's Lifetime, and OnSettingsChanged rebinds every
            // bound property when any setting changes.
            Assets.System.Core.Game.Settings.ListenSettingsChange(Lifetime, OnSettingsChanged);
            MakeBindReadyAndRebindAll();
        }

        void OnDisable()
        {
            Assets.System.Core.Game.Settings.ListenSettingsChange(Lifetime, OnSettingsChanged);
            // Settings changed through the bound properties are saved when the component is
            // disabled.
            Assets.System.Core.Game.Settings.SaveSettings();
        }

        void OnSettingsChanged()
        {
            RebindAll();
        }

        /// <summary>
        /// Grants 5 of each of the two hero skill-point item kinds in one request.
        /// </summary>
        public void AddHeroSkillPoints()
        {
            var skillPointList = new MelteLio.StrategyX.Common.Api.InventoryItem[] {
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = 5, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.HeroSkillPoints.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = 5, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.HeroInvaderSkillPoints.Str },
            };
            AddToInventory(skillPointList);
        }

        /// <summary>
        /// Grants exactly the XP still missing on the current level, e.g. XpToNextLevel 1000 and
        /// XpOnLevel 250 give 750 XP.
        /// </summary>
        public void LevelUpHero()
        {
            var xpList = new MelteLio.StrategyX.Common.Api.InventoryItem[] {
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = Assets.System.Core.Game.State.Inventory.XpToNextLevel - Assets.System.Core.Game.State.Inventory.XpOnLevel, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.XP.Str }
            };
            AddToInventory(xpList);
        }


        /// <summary>
        /// Adds 50,000,000 of each of the six resource kinds in a single loot bag.
        /// </summary>
        public void Add50MResources()
        {
            ulong resourceVal = 50000000;
            var add_XNG = new MelteLio.StrategyX.Common.Api.InventoryItem[]
            {
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Iron.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Food.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Silver.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Stone.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Wood.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = resourceVal, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Gold.Str },
            };
            AddToInventory(add_XNG);
        }

        /// <summary>
        /// Each count is the current amount negated as a long and reinterpreted as ulong, so 300
        /// Iron is sent as 2^64 − 300, whose bit pattern equals −300; Drafts is included here
        /// although Add50MResources does not add it.
        /// </summary>
        public void ClearResources()
        {
            var removeXNG = new MelteLio.StrategyX.Common.Api.InventoryItem[]
            {
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Iron.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Iron.Str }, 
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Food.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Food.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Silver.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Silver.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Stone.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Stone.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Wood.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Wood.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Gold.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Gold.Str },
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = (ulong)-(long)Assets.System.Core.Game.State.Inventory.Get(MelteLio.StrategyX.Common.Api.ItemIds.Drafts.Str), Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Drafts.Str },
            };
            AddToInventory(removeXNG);
        }


        /// <summary>
        /// The count is the current ChargeRate boost value minus the energy held now.
        /// </summary>
        public void RestoreEnergy()
        {
            var energyList = new MelteLio.StrategyX.Common.Api.InventoryItem[] {
                new MelteLio.StrategyX.Common.Api.InventoryItem { Count = Assets.System.Core.Game.State.BoostsBag.GetCurrentValue(MelteLio.StrategyX.Common.Api.BoostKind.ChargeRate) - Assets.System.Core.Game.State.Inventory.Energy.Count, Itemid = MelteLio.StrategyX.Common.Api.ItemIds.Energy.Str }
            };
            AddToInventory(energyList);
        }

        /// <summary>
        /// Every item goes into one LootBag, so all listed items travel in a single
        /// Cheat_AddToInventory RPC.
        /// </summary>
        void AddToInventory(params MelteLio.StrategyX.Common.Api.InventoryItem[] inventoryItems)
        {
            var lootBag = new MelteLio.StrategyX.Common.Api.LootBag();
            lootBag.Items.AddRange(inventoryItems);
            Assets.System.Core.Game.Rpc.Cheat_AddToInventory(lootBag);
        }

        /// <summary>
        /// Int32.Parse throws on empty or non-numeric text; a parsed value is clamped to 1..21, so
        /// "30" requests tier 21 and "0" requests tier 1.
        /// </summary>
        public void BuildCity(InputField input)
        {
            var i = Mathf.Clamp(Int32.Parse(input.text), 1, 21);
            Assets.System.Core.Game.Rpc.Cheat_BuildCity(new MelteLio.StrategyX.Common.Api.TierRequest { Tier = i });
        }

        /// <summary>
        /// Same parsing as BuildCity, but the tier is clamped to 1..4.
        /// </summary>
        public void TrainArmy(InputField input)
        {
            var i = Mathf.Clamp(Int32.Parse(input.text), 1, 4);
            Assets.System.Core.Game.Rpc.Cheat_TrainArmy(new MelteLio.StrategyX.Common.Api.TierRequest { Tier = i });
        }

        /// <summary>
        /// Any exception from the descriptor or state lookup, such as an unknown id, is caught and
        /// only logged.
        /// </summary>
        public void ResearchTechnology(InputField input)
        {
            try
            {
                var researchD = Assets.System.Core.Game.Data.GetDescriptorForResearch(input.text);
                var researchState = Assets.System.Core.Game.State.ResearchLab.GetResearch(researchD.ResearchId);
                // No RPC is sent when the stored level has already reached the descriptor's
                // MaxLevel.
                if (researchD.MaxLevel <= researchState.Research.Level)
                {
                    Debug.Log("Technology is already at max level");
                    return;
                }
                
                Assets.System.Core.Game.Rpc.Cheat_StartResearch(new MelteLio.StrategyX.Common.Api.ResearchId(researchD.ResearchId));
            }
            catch
            {
                Debug.Log("iNVALID technology Id.");
            }
            
        }

        public void BoostInventory()
        {
            Assets.System.Core.Game.Rpc.Cheat_BoostInventory(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        /// <summary>
        /// Both point kinds are granted by one server-side cheat; the request carries no data.
        /// </summary>
        public void AddLoyalityAndPrestigePoins()
        {
            Assets.System.Core.Game.Rpc.Cheat_GiveLoyaltyAndPrestigePoints(MelteLio.StrategyX.Common.Api.Void.Instance);
        }
        public void RemoveAllMyMessages()
        {
            Assets.System.Core.Game.Rpc.RemoveUserMessagesFromAllChats(MelteLio.StrategyX.Common.Api.Void.Instance);
        }


        public void GenerateAllMonsters()
        {
            Assets.System.Core.Game.Rpc.Cheat_SpawnMonsters(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        public void DisableMyShield()
        {
            Assets.System.Core.Game.Rpc.Cheat_DisableMyShield(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        public void DisableKingdomShields()
        {
            Assets.System.Core.Game.Rpc.Cheat_DisableAllShields(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        public void FuckServerOff()
        {
            
        }

        public void AHShieldOn()
        {
            Assets.System.Core.Game.Rpc.Cheat_SetAllianceHallStates(new MelteLio.StrategyX.Common.Api.Cheaty_SetAllianceHallEventStateMsg {State = MelteLio.StrategyX.Common.Api.AllianceHallState.ShieldsUp});
        }
        public void AHShieldOff()
        {
            Assets.System.Core.Game.Rpc.Cheat_SetAllianceHallStates(new MelteLio.StrategyX.Common.Api.Cheaty_SetAllianceHallEventStateMsg { State = MelteLio.StrategyX.Common.Api.AllianceHallState.ShieldsDown });
        }
        public void KillCurrentUser()
        {
            Assets.System.Core.Game.Rpc.Cheat_KillUser(new MelteLio.StrategyX.Common.Api.KillInfo { Reason = "Client kill user cheat invoke" });
        }
        public void KillKingdom()
        {
            Assets.System.Core.Game.Rpc.Cheat_KillKingdom(new MelteLio.StrategyX.Common.Api.KillInfo { Reason = "Client kill kingdom cheat invoke" });
        }

        public void KillAlliance()
        {
            Assets.System.Core.Game.Rpc.Cheat_KillAlliance(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        /// <summary>
        /// Registers two tournament ladders relative to now: the kingdom one starts in 5 minutes
        /// and finishes at 35, the user one starts in 10 and finishes at 40, and both are removed
        /// at 100 minutes; times are sent as UTC DateTime ticks.
        /// </summary>
        public void GenerateLadders()
        {
            Assets.System.Core.Game.Rpc.Cheat_RegisterUpcomingLadder(new MelteLio.StrategyX.Common.Api.Cheaty_RegisterUpcomingLadderMsg { LadderId = new MelteLio.StrategyX.Common.Api.LadderDescriptorId { GoalKind = MelteLio.StrategyX.Common.Api.LadderGoalKind.Tournament, ParticipantKind = MelteLio.StrategyX.Common.Api.LadderParticipantKind.Kingdom }, UTCStartTicks = DateTime.UtcNow.AddMinutes(5).Ticks, UTCFinishTicks = DateTime.UtcNow.AddMinutes(35).Ticks, UTCRemoveTicks = DateTime.UtcNow.AddMinutes(100).Ticks });
            Assets.System.Core.Game.Rpc.Cheat_RegisterUpcomingLadder(new MelteLio.StrategyX.Common.Api.Cheaty_RegisterUpcomingLadderMsg { LadderId = new MelteLio.StrategyX.Common.Api.LadderDescriptorId { GoalKind = MelteLio.StrategyX.Common.Api.LadderGoalKind.Tournament, ParticipantKind = MelteLio.StrategyX.Common.Api.LadderParticipantKind.UserParticipantKind }, UTCStartTicks = DateTime.UtcNow.AddMinutes(10).Ticks, UTCFinishTicks = DateTime.UtcNow.AddMinutes(40).Ticks, UTCRemoveTicks = DateTime.UtcNow.AddMinutes(100).Ticks }); 
        }

        public void CompleteCampaignAct()
        {
            // The acknowledgement is only printed to the Unity log once the call completes.
            Assets.System.Core.Game.Rpc.Cheat_CompleteCurrentAct(MelteLio.StrategyX.Common.Api.Void.Instance).Then(ack =>
            {
                print(ack);
            });
        }

        /// <summary>
        /// Nothing happens when the current act id is not an integer.
        /// </summary>
        public void CompleteCampaignTutorial()
        {
            int startId;
            if (int.TryParse(Assets.System.Core.Game.State.CampaignManager.CurrentAct.ActId.Id, out startId))
            {
                // The coroutine runs on the shared CoroutineProvider, not on this component, so it
                // keeps going if the tab is disabled.
                Assets.System.Core.Game.CoroutineProvider.StartCoroutine(WaitAndComplete(9 - startId));
            }
        }

        /// <summary>
        /// The loop runs id+1 times, e.g. act id 7 gives id 2 and three completion calls (2, 1, 0);
        /// an act id above 9 gives a negative id and no calls.
        /// </summary>
        IEnumerator WaitAndComplete(int id)
        {
            while (id >= 0)
            {
                var task = Assets.System.Core.Game.Rpc.Cheat_CompleteCurrentAct(MelteLio.StrategyX.Common.Api.Void.Instance);
                // Each completion waits for the previous RPC task to finish and then 0.2 seconds,
                // so calls never overlap.
                while (!task.Finished)
                {
                    yield return null;
                }

                yield return new WaitForSeconds(0.2f);
                id--;
            }
        }

        public void GeneratePushes()
        {
            Assets.System.Core.Game.Rpc.Cheat_SendAllPushes(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        public void RemoveVipStatus()
        {
            Assets.System.Core.Game.Rpc.Cheat_DisablePremium(MelteLio.StrategyX.Common.Api.Void.Instance);
        }

        /// <summary>
        /// Sends the player's own user id with the Regular chat role; SetMeChatModerator sends the
        /// same message with Moderator.
        /// </summary>
        public void ResetChatRole()
        {
            var cheatBanMsg = new MelteLio.StrategyX.Common.Api.CheatBanInfo { Info = new MelteLio.StrategyX.Common.Api.BanInfo { UserId = Assets.System.Core.Game.State.StartUserInfo.UserId }, NewRole = MelteLio.StrategyX.Common.Api.ChatRoleKind.Regular };
            Assets.System.Core.Game.Rpc.CheatInstantChatRoleUpdate(cheatBanMsg);
        }

        public void SetMeChatModerator()
        {
            var cheatBanMsg = new MelteLio.StrategyX.Common.Api.CheatBanInfo { Info = new MelteLio.StrategyX.Common.Api.BanInfo { UserId = Assets.System.Core.Game.State.StartUserInfo.UserId }, NewRole = MelteLio.StrategyX.Common.Api.ChatRoleKind.Moderator };
            Assets.System.Core.Game.Rpc.CheatInstantChatRoleUpdate(cheatBanMsg);
        }

        /// <summary>
        /// The console field's text is sent unchanged as a server command.
        /// </summary>
        public void DoConsoleAction()
        {
            Assets.System.Core.Game.Rpc.Cheat_ExecuteCommand(new MelteLio.StrategyX.Common.Api.TextCommand { Text = _consoleInputField.text });
        }

        /// <summary>
        /// Only logs the URL typed into the Facebook field.
        /// </summary>
        public void TestBuyFB()
        {
            var url = fbUrlInput.text;
            Debug.LogWarning(url);
        }

        /// <summary>
        /// Callback for a Facebook pay result; it only logs the result.
        /// </summary>
        public void OnPay(IPayResult res)
        {
            Debug.LogWarning(res.ToString());
        }
    }
}
