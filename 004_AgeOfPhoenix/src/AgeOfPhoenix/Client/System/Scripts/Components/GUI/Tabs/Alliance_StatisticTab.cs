/*
 * Shows one alliance's statistics as a list of title/value rows. The AllianceInfo passed to
 * OpenWindow reaches ActivateCore, which sets the window title to the alliance name and requests
 * the statistics by RPC. When the reply arrives, OnAllianceStatisticChanged shows and clears the
 * item container and calls StatToCollection to flatten the reply into _statList. RebindAll then
 * exposes that list through the bindable _statistics collection. SetupStatItem turns each
 * StatElement back into text on an AllianceStatItem component. The list field is reused for every
 * reply and emptied before each rebuild.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// Alliance Statistic tab
    /// Shows Alliance statistic for its members filtered by its members ranks 
    /// </summary>
    public class Alliance_StatisticTab : AnItemsTab
    {
        [SerializeField]
        private AllianceStatItem StatItemPrefab;

        /// <summary>
        /// Set only in ActivateCore from the data passed to OpenWindow; only its id and name are
        /// read here.
        /// </summary>
        private AllianceInfo _allianceInfo;
        /// <summary>
        /// One list is shared by all replies, so StatToCollection clears it first; otherwise rows
        /// from an earlier reply would stay in front of the new ones.
        /// </summary>
        private List<StatElement> _statList = new List<StatElement>();

        /// <summary>
        /// Each read wraps the current _statList in a new Binding.Collection, so a rebind after
        /// StatToCollection sees the new rows without reassigning anything.
        /// </summary>
        [Binding.Bindable]
        private Binding.Collection _statistics => new Binding.Collection(_statList);

        /// <summary>
        /// Title holds a key such as "AlStat_AskedHelps" and Value holds the number already
        /// formatted as a string, so the row needs no further formatting.
        /// </summary>
        private class StatElement
        {
            public string Title;
            public string Value;

            public StatElement(string title, string value)
            {
                Title = title;
                Value = value;
            }
        }

        /// <summary>
        /// Opens Alliance statistic tab
        /// </summary>
        /// <param name="allianceInfo">Info about alliance, which statistic should be viewed</param>
        public void Open(AllianceInfo allianceInfo)
        {
            // The info object travels through OpenWindow and comes back as the object argument of
            // ActivateCore, where it is cast back to AllianceInfo.
            OpenWindow(allianceInfo);
        }

        protected override void ActivateCore(object data)
        {
            // The cast throws InvalidCastException for any other type, and a null here fails on
            // the AllianceName read two lines down.
            _allianceInfo = (AllianceInfo)data;
            // The container stays hidden until OnAllianceStatisticChanged shows it, so rows left
            // over from an earlier opening are not visible while the request is pending.
            _itemsContainer.gameObject.SetActive(false);
            ParentWindow.SetLocalizedTitle(_allianceInfo.AllianceName);

            Rpc.GetAllianceStatistic(_allianceInfo.AllianceId).Then(OnAllianceStatisticChanged);
        }

        /// <summary>
        /// The order matters: show the container, remove old child objects, rebuild the list, then
        /// rebind so the collection yields the new rows.
        /// </summary>
        private void OnAllianceStatisticChanged(MyAllianceStatistics allianceStatItemsList)
        {
            _itemsContainer.gameObject.SetActive(true);
            ClearContainer(_itemsContainer);

            StatToCollection(allianceStatItemsList);

            RebindAll();
        }

        /// <summary>
        /// Passes data to prefab's script
        /// </summary>
        public void SetupStatItem(GameObject gObj, object data, bool isNew)
        {
            // Throws InvalidCastException if the data object is not a StatElement.
            var stat = (StatElement)data;

            var itemScript = gObj.GetComponent<AllianceStatItem>();
            itemScript.Init(stat.Title, stat.Value);
        }

        private void StatToCollection(MyAllianceStatistics stat)
        {
            // Rows appear in the order they are added: help counts and ratio, one row per convoy
            // item, reinforcements, influence, attacks, defenses, deposit attacks and defenses,
            // espionage, army, then the optional joint groups.
            _statList.Clear();

            _statList.Add(new StatElement("AlStat_AskedHelps",
                stat.HelpStatistics.AskedHelps.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ProvidedHelps",
                stat.HelpStatistics.ProvidedHelps.ToCommaString()));
            // A float division cannot throw: 0/0 gives NaN, which is shown as 0, but 5 asked helps
            // and 0 provided gives 0, while 0 asked and 3 provided gives Infinity, which is also
            // shown as 0.
            var f_res = (float)stat.HelpStatistics.ProvidedHelps / (float)stat.HelpStatistics.AskedHelps;
            f_res = float.IsNaN(f_res) || float.IsInfinity(f_res) ? 0 : f_res;
            // The "0.##" format keeps at most two decimals and drops trailing zeros: 3 provided
            // over 4 asked gives "0.75", 2 over 3 gives "0.67", and 4 over 2 gives "2".
            _statList.Add(new StatElement("AlStat_RatioHelps", $"{f_res:0.##}"));

            // One row is added per convoy entry, so the number of rows varies and the positions of
            // all later rows shift. An item Id of X yields the title "AlStat_XInConvoys".
            foreach (var res in stat.TradeConvoyStats.List)
            {
                _statList.Add(new StatElement($"AlStat_{res.ItemId.Id}InConvoys", res.Received.ToCommaString()));
            }

            // ReinforcementSent is read directly from the reply. The next five rows come from the
            // AllianceMatesReinforcementStatistics group.
            _statList.Add(new StatElement("AlStat_ReinforcementSent",
                stat.ReinforcementSent.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ReinforcementTroopsKilled",
                stat.AllianceMatesReinforcementStatistics.TroopsKilledByReinforcement.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ReinforcementTroopsLost",
                stat.AllianceMatesReinforcementStatistics.TroopsLost.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ReinforcementBattlesParticipatedIn",
                stat.AllianceMatesReinforcementStatistics.BattlesParticipatedIn.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ReinforcementBattlesWon",
                stat.AllianceMatesReinforcementStatistics.BattlesWon.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ReinforcementBattlesLost",
                stat.AllianceMatesReinforcementStatistics.BattlesLost.ToCommaString()));

            _statList.Add(new StatElement("AlStat_MaxInfluence",
                stat.MaximalRegisteredInfluence.ToCommaString()));

            _statList.Add(new StatElement("AlStat_AttacksTotal",
                stat.TotalAttackStatistics.TotalAttacks.ToCommaString()));
            _statList.Add(new StatElement("AlStat_AttacksSuccess",
                stat.TotalAttackStatistics.SuccessfullAttacks.ToCommaString()));
            _statList.Add(new StatElement("AlStat_AttacksFailed",
                stat.TotalAttackStatistics.FailedAttacks.ToCommaString()));

            _statList.Add(new StatElement("AlStat_DefensesTotal",
                stat.TotalDefenseStatistics.TotalDefenses.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DefensesSuccess",
                stat.TotalDefenseStatistics.SuccessfullDefenses.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DefensesFailed",
                stat.TotalDefenseStatistics.FailedDefenses.ToCommaString()));

            _statList.Add(new StatElement("AlStat_DepositAttacksTotal",
                stat.ResourceDepositAttackStatistics.TotalAttacks.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DepositAttacksSuccess",
                stat.ResourceDepositAttackStatistics.SuccessfullAttacks.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DepositAttacksFailed",
                stat.ResourceDepositAttackStatistics.FailedAttacks.ToCommaString()));

            _statList.Add(new StatElement("AlStat_DepositDefensesTotal",
                stat.ResourceDepositDefenseStatistics.TotalDefenses.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DepositDefensesSuccess",
                stat.ResourceDepositDefenseStatistics.SuccessfullDefenses.ToCommaString()));
            _statList.Add(new StatElement("AlStat_DepositDefensesFailed",
                stat.ResourceDepositDefenseStatistics.FailedDefenses.ToCommaString()));

            _statList.Add(new StatElement("AlStat_SpyAttacksTotal",
                stat.TotalAttackingEspionages.TotalEspionages.ToCommaString()));
            _statList.Add(new StatElement("AlStat_SpyAttacksSuccess",
                stat.TotalAttackingEspionages.SuccessfullEspionages.ToCommaString()));
            _statList.Add(new StatElement("AlStat_SpyAttacksFailed",
                stat.TotalAttackingEspionages.FailedEspionages.ToCommaString()));

            _statList.Add(new StatElement("AlStat_SpyDefensesTotal",
                stat.TotalDefenseEspionages.TotalEspionages.ToCommaString()));
            _statList.Add(new StatElement("AlStat_SpyDefensesSuccess",
                stat.TotalDefenseEspionages.SuccessfullEspionages.ToCommaString()));
            _statList.Add(new StatElement("AlStat_SpyDefensesFailed",
                stat.TotalDefenseEspionages.FailedEspionages.ToCommaString()));

            _statList.Add(new StatElement("AlStat_ArmyTroopsKilled",
                stat.TotalMilitaryStatistics.TroopsKilled.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ArmyTroopsLost",
                stat.TotalMilitaryStatistics.TroopsLost.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ArmyTroopsTrained",
                stat.TotalMilitaryStatistics.WarriorsTrained.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ArmyBeastTrained",
                stat.TotalMilitaryStatistics.BeastsTrained.ToCommaString()));
            _statList.Add(new StatElement("AlStat_ArmyHealed",
                stat.TotalMilitaryStatistics.WarriorsHealed.ToCommaString()));

            // The two joint groups are the only ones checked for null. A null group leaves out its
            // three rows entirely instead of showing zeros, while the groups above are read
            // without a check.
            if (stat.TotalJointAttackOffensiveStatistics != null)
            {
                _statList.Add(new StatElement("AlStat_JointAttackTotal",
                    stat.TotalJointAttackOffensiveStatistics.TotalAttacks.ToCommaString()));
                _statList.Add(new StatElement("AlStat_JointAttackSuccess",
                    stat.TotalJointAttackOffensiveStatistics.SuccessfullAttacks.ToCommaString()));
                _statList.Add(new StatElement("AlStat_JointAttackFailed",
                    stat.TotalJointAttackOffensiveStatistics.FailedAttacks.ToCommaString()));
            }

            if (stat.TotalJointAttackDefensiveStatistics != null)
            {
                _statList.Add(new StatElement("AlStat_JointDefensesTotal",
                    stat.TotalJointAttackDefensiveStatistics.TotalDefenses.ToCommaString()));
                _statList.Add(new StatElement("AlStat_JointDefensesSuccess",
                    stat.TotalJointAttackDefensiveStatistics.SuccessfullDefenses.ToCommaString()));
                _statList.Add(new StatElement("AlStat_JointDefensesFailed",
                    stat.TotalJointAttackDefensiveStatistics.FailedDefenses.ToCommaString()));
            }
        }
    }
}
