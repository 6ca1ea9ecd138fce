/*
 * Shows one battle, trade, gathering or espionage report as a scrollable stack of blocks, and lets
 * the user step to the previous or next report or delete it. Open, OpenClansmenReport or
 * ShowReport store the report and whether it is personal or alliance. Setup then clears the old
 * blocks, marks the report read and calls FillReportData. FillReportData picks the blocks from the
 * report kind, builds them from serialized prefabs under the top panel or _content, and then fires
 * the setup listeners. _report and _reportType are the shared state: the navigation flags, Items
 * and CanFillFirst all read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs.PersonalReportComponents;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Serializer;
using UnityEngine.SceneManagement;

public class PersonalReportInfoTab : ATab
{
    /// <summary>
    /// Parent of every block built per report; ClearContent empties it and Setup resets its scroll
    /// position before each fill.
    /// </summary>
    [SerializeField] private Transform _content;
    /// <summary>
    /// Built once per report by InitGeneralInfo rather than instantiated, so it stays under the
    /// header instead of being destroyed by ClearContent.
    /// </summary>
    [SerializeField][Header("Static content")] private PersonalReportGeneralInfo _generalInfo;
    [SerializeField] private PersonalReportTopPanel _topPanel;
    /// <summary>
    /// Prefabs from here down are templates: the Fill helpers instantiate copies under the top
    /// panel container or _content and never change the templates.
    /// </summary>
    [SerializeField][Header("Available childs of TopPanel")] private PersonalReportUserInfo _userInfo;
    [SerializeField] private PersonalReportMonsterInfo _monsterInfo;
    [SerializeField] private PersonalReportLocationInfo _locationInfo;
    [SerializeField] private PersonalReportAHInfo _ahInfo;
    [SerializeField] private PersonalReportNpcInfo _npcInfo;
    /// <summary>
    /// Horizontal and vertical variants take the same Init arguments; only FillResourcesVerical and
    /// FillResourcesWithTax use the vertical one.
    /// </summary>
    [SerializeField][Space(10)] private PersonalReportResources _rewardInfoHorizontal;
    [SerializeField] private PersonalReportResources _rewardInfoVertical;
    /// <summary>
    /// The full loss block is used only by resource gathering; battle reports use the short variant
    /// through FillLossTroopsShort.
    /// </summary>
    [SerializeField] private PersonalReportLossTroops _lossTroops;
    [SerializeField] private PersonalReportLossTroops _lossTroopsShort;
    [SerializeField] private PersonalReportHeroInfo _heroInfo;
    [SerializeField] private PersonalReportHeroInfoShort _heroInfoShort;
    /// <summary>
    /// Placeholder put in a hero row when that side has no report info or no hero.
    /// </summary>
    [SerializeField] private GameObject _heroAbsent;
    [SerializeField] private PersonalReportMonsterBattleInfo _battleInfo;
    [SerializeField] private PersonalReportArmyInfo _armyInfo;
    /// <summary>
    /// Placeholders FillLossTroopsShort picks between when a side has no army and no losses; the
    /// spies one is used for espionage reports.
    /// </summary>
    [SerializeField] private GameObject _armyAbsent;
    [SerializeField] private GameObject _spiesAbsent;
    [SerializeField] private PersonalReportHorizontalBlock _horizontalBlockWithTitle;
    [SerializeField] private PersonalReportHorizontalBlock _horizontalBlock;
    [SerializeField] private PersonalReportReinfocementInfo _reinforcementInfo;
    [SerializeField] private PersonalReportMarchMismatch _marchMismatch;
    [SerializeField][Header("Decor")] private GameObject _horizontalSeparator;

    /// <summary>
    /// Report on screen; null until one of the open methods runs, and ActivateCore skips setup
    /// while it is null.
    /// </summary>
    private ReportWrapperWithId _report;
    private UserId _myUserId;
    /// <summary>
    /// Report list used for navigation: the personal cache for normal reports, the alliance cache
    /// for any other type, so it changes whenever _reportType does.
    /// </summary>
    private List<ReportWrapperWithId> Items => _reportType == ReportsManager.ReportType.normal ? Game.State.ReportsManager.PersonalReportsCache : Game.State.ReportsManager.AllianceReportsCache;
    private readonly List<Action<ReportWrapperWithId>> _reportSetupListeners = new List<Action<ReportWrapperWithId>>();
    /// <summary>
    /// Position of the open report in Items, found by IndexOf; -1 if no report is set or it is not
    /// in the list.
    /// </summary>
    [Binding.Bindable]  private int      CurrentIndex => _report == null ? -1 : Items.IndexOf(_report);
    [Binding.Bindable]  private bool     CanDelete => _reportType == ReportsManager.ReportType.normal;
    /// <summary>
    /// With CurrentIndex 0 this is false; with -1 and a non-empty list CanMoveNext is true, and
    /// MoveNext then opens the first item.
    /// </summary>
    [Binding.Bindable]  private bool     CanMoveBack => CurrentIndex > 0;
    [Binding.Bindable]  private bool     CanMoveNext => CurrentIndex < Items.Count - 1;
    /// <summary>
    /// Written by InitTopPanel, which raises the change itself so bindings see the new value right
    /// away.
    /// </summary>
    [Binding.Bindable]  private bool     ShowMarchMismatch { get; set; } = false;
    /// <summary>
    /// Reads _report without a null check, so bindings must not evaluate it before a report is set.
    /// </summary>
    [Binding.Bindable]  private string   Title => _report.Report.GetIconType().GetLocalizedString();
    
    public ReportWrapperWithId ActiveReport => _report;

    /// <summary>
    /// Personal-report entry point: stores the report, marks it read if needed, then opens the tab
    /// window, whose activation is expected to run ActivateCore and Setup.
    /// </summary>
    public void Open(ReportWrapperWithId report)
    {
        // The local user id is read again on each open; CanFillFirst compares against it to decide
        // which side goes in the left panel.
        _myUserId   = Game.State.StartUserInfo.UserId;
        _report     = report;
        _reportType = ReportsManager.ReportType.normal;
        
        if (!_report.IsRead)
        {
            Game.State.ReportsManager.MarkAsRead(_report);
        }
        
        OpenWindow();
    }

    /// <summary>
    /// Alliance-member entry point: unlike Open, it does not mark the report read, and Setup also
    /// skips marking for alliance reports.
    /// </summary>
    public void OpenClansmenReport(ReportWrapperWithId report)
    {
        _report         = report;
        _myUserId       = Game.State.StartUserInfo.UserId;
        _reportType     = ReportsManager.ReportType.alliance;
        
        OpenWindow();
    }
    
    /// <summary>
    /// Shows a report in a tab that is already open, without OpenWindow: activates the object and
    /// runs Setup directly, so no new-report listener is added here.
    /// </summary>
    public void ShowReport(ReportWrapperWithId report)
    {
        // A null report is ignored and the current view stays as it is.
        if (report == null)
        {
            return;
        }
        
        gameObject.SetActive(true);

        _myUserId       = Game.State.StartUserInfo.UserId;
        _report         = report;
        _reportType     = ReportsManager.ReportType.normal;
        
        if (!_report.IsRead)
        {
            Game.State.ReportsManager.MarkAsRead(_report);
        }
        
        Setup();
    }
    
    
    
    /// <summary>
    /// Chooses the report cache in Items, whether deletion is allowed, and whether CanFillFirst may
    /// also accept alliance members.
    /// </summary>
    private ReportsManager.ReportType _reportType;

    /// <summary>
    /// Runs on tab activation; without a stored report nothing is built or subscribed.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        if (_report != null)
        {
            Setup();
            
            // Each newly added report changes the cache length, so RebindAll refreshes
            // CurrentIndex and the back and next flags; the subscription is tied to the tab
            // Lifetime.
            Game.State.ReportsManager.ListenNewReportAdded(Lifetime, (arg1, type) => { RebindAll(); });
        }
    }

    /// <summary>
    /// Common rebuild path used by activation, ShowReport and navigation; the steps must stay in
    /// this order, because content is cleared before being refilled and listeners must see the
    /// finished view.
    /// </summary>
    private void Setup()
    {
        ClearContent();

        // Reports reached by MoveNext or MoveBack never pass through Open, so they are marked read
        // here; alliance reports are never marked.
        if (!_report.IsRead && _reportType == ReportsManager.ReportType.normal)
        {
            Game.State.ReportsManager.MarkAsRead(_report);
        }
        
        // Scrolls the content back to the top so a newly selected report does not keep the
        // previous scroll offset.
        _content.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

        // Only the non-PC build sets the window title here.
        if (!AgeOfPhoenix.Client.Assets.System.Core.Game.IsPCVersion)
        {
            ParentWindow.SetLocalizedTitle(ScriptLocalization.Get("Report_info"));
        }

        FillReportData();
        // Rebinding after the fill lets the bound properties, such as Title, index and navigation
        // flags, reflect the new _report.
        RebindAll();
        
        NotifyReportSetup();
    }

    /// <summary>
    /// Registers a callback fired after each Setup with the shown report; the lifetime it is stored
    /// under is the intersection of the game lifetime and the caller's, which ends when either of
    /// them ends.
    /// </summary>
    public void ListenReportSetup(Lifetime lifetime, Action<ReportWrapperWithId> action)
    {
        var l = Lifetimes.CreateIntersection(AgeOfPhoenix.Client.Assets.System.Core.Game.Lifetime, lifetime).Lifetime;
        _reportSetupListeners.Add(l, action);
    }

    private void NotifyReportSetup()
    {
        // Iterates over an array copy, so a listener that adds or removes listeners while running
        // does not modify the list being enumerated; each call is wrapped in Catch.Error with a
        // formatted message.
        foreach (var listener in _reportSetupListeners.ToArray())
        {
            Catch.Error(() => listener(_report), "Exception while firing event PersonalReportInfoTab->NotifyReportSetup: {0}");
        }
    }

    private void ClearContent()
    {
        // Unity defers Destroy to the end of the frame, so each child is also deactivated first:
        // it vanishes and leaves the layout at once, and destroying during this loop does not
        // disturb the enumeration.
        foreach (Transform child in _content)
        {
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Maps the report kind to its blocks. Most cases call InitGeneralInfo and then InitTopPanel
    /// first, so the top panel is cleared before user or NPC cards go into it. Blocks under
    /// _content are added in call order. A kind with no case leaves the content empty after
    /// ClearContent.
    /// </summary>
    private void FillReportData()
    {
        var report = _report.Report;

        switch ((ReportKind)report.ReportKind)
        {
            case ReportKind.MarchPurposeMismatchKind:
                // For mismatch reports the dedicated panel gets the mismatch data; InitTopPanel
                // also activates that panel only for this kind.
                InitGeneralInfo(true);
                InitTopPanel();
                _marchMismatch.Init(report.PurposeMismatchReport);
                break;
            
            // Gathering shows the local user and destination, the yield with tax data and a full
            // loss block; showTotal is true because these are the player's own troops.
            case ReportKind.ResourceGatheringReportKind:
            {
                InitGeneralInfo(true);
                InitTopPanel();
                
                FillUserInfo(Game.State.StartUserInfo, _topPanel.Container);
                FillLocationInfo(report, report.ResourceYieldReport.Destination);
                FillResourcesWithTax(report.ResourceYieldReport.ResourceYield, PersonalReportBlocksTitles.Trophies, report.ResourceYieldReport.TaxPercent, report.ResourceYieldReport.CollectedTax, report.ResourceYieldReport.TaxAppliable);
                var panel = FillHorizontalPanelWithTitle(PersonalReportBlocksTitles.Losses.GetLocalizedName());
                FillLossTroops(report.ResourceYieldReport.SurvivedArmy, report.ResourceYieldReport.Losses, panel.Container, true);
                break;
            }
            case ReportKind.MonsterReportKind:
            {
                // Older reports only carry the obsolete user info; it is converted into a
                // container and written back into the report, so later opens skip the conversion
                // and the code below can rely on PlayerInfo.
                if (report.MonsterBattleReport.PlayerInfo == null)
                {
                    report.MonsterBattleReport.PlayerInfo = ReportInfoContainer.FromUserInfo(report.MonsterBattleReport.ObsoletePlayerInfo);
                }
                
                InitGeneralInfo(true);
                InitTopPanel();
                
                FillUserInfo(report.MonsterBattleReport.PlayerInfo.UserReportInfo.UserInfo, true);
                // Monster card, vertical trophies, then the hero-titled battle block, in that
                // order.
                FillMonsterInfo();
                FillResourcesVerical(report.MonsterBattleReport.Rewards, PersonalReportBlocksTitles.Trophies);
                FillMonsterBattleInfo();
                break;
            }
            case ReportKind.TradeReportKind:
            {
                // Trade and reinforcement reports upgrade both sender and receiver from obsolete
                // info the same way, before any field is read.
                if (report.TradeConvoyReport.SenderInfo == null)
                {
                    report.TradeConvoyReport.SenderInfo = ReportInfoContainer.FromUserInfo(report.TradeConvoyReport.ObsoleteSenderInfo);
                }
                
                if (report.TradeConvoyReport.ReceiverInfo == null)
                {
                    report.TradeConvoyReport.ReceiverInfo = ReportInfoContainer.FromUserInfo(report.TradeConvoyReport.ObsoleteReceiverInfo);
                }
                
                InitGeneralInfo(true);
                InitTopPanel();

                // The sender goes through FillInfo, so it may show a user or an alliance hall card
                // and is never marked as winner; the receiver is always a user marked as winner.
                FillInfo(report.TradeConvoyReport.SenderInfo, false);
                FillUserInfo(report.TradeConvoyReport.ReceiverInfo.UserReportInfo.UserInfo, true);
                FillResourcesHorizntal(report.TradeConvoyReport.ReceivedResources, PersonalReportBlocksTitles.Received);
            } break;

            case ReportKind.ReinforcementReportKind:
            {
                if (report.ReinforcementReport.SenderInfo == null)
                {
                    report.ReinforcementReport.SenderInfo = ReportInfoContainer.FromUserInfo(report.ReinforcementReport.ObsoleteSenderInfo);
                }
                
                if (report.ReinforcementReport.ReceiverInfo == null)
                {
                    report.ReinforcementReport.ReceiverInfo = ReportInfoContainer.FromUserInfo(report.ReinforcementReport.ObsoleteReceiverInfo);
                }
                
                InitGeneralInfo();
                InitTopPanel();

                // Receiver card first, then sender, then the sent army together with the sender's
                // hero.
                FillUserInfo(report.ReinforcementReport.ReceiverInfo.UserReportInfo.UserInfo, true);
                FillUserInfo(report.ReinforcementReport.SenderInfo.UserReportInfo.UserInfo, false);
                FillReinforcementInfo(report.ReinforcementReport.Reinforcement, report.ReinforcementReport.SenderInfo.UserReportInfo.HeroInfo);
                break;
            }
            // Satellite siege passes null loot, so the attacker and defender fills show no loot
            // block, only panels, heroes and losses.
            case ReportKind.SatelliteBattleReportKind:
            {
                var attackerSiegeReport = report.BattleForSatelliteSiegeCampReport;

                InitGeneralInfo(true);
                InitTopPanel();
                var attackerWon = attackerSiegeReport.BattleResult == BattleResult.AttackerWon;

                // Left-hand side is chosen by CanFillFirst: the attacker layout if the attacker is
                // the local user or, in alliance view, an ally; otherwise the defender layout puts
                // the defender first.
                if (CanFillFirst(attackerSiegeReport.AttackerInfo.UserReportInfo.UserInfo))
                {
                    FillAttackerSiegeReport(attackerSiegeReport.AttackerInfo, attackerSiegeReport.DefenderInfo, attackerWon, null,
                        attackerSiegeReport.SurvivedAttackerArmy, attackerSiegeReport.SurvivedDefenderArmy,
                        attackerSiegeReport.AttackerLosses, attackerSiegeReport.DefenderLosses);
                }
                else
                {
                    FillDefenderSiegeReport(attackerSiegeReport.AttackerInfo, attackerSiegeReport.DefenderInfo, attackerWon, null,
                        attackerSiegeReport.SurvivedAttackerArmy, attackerSiegeReport.SurvivedDefenderArmy,
                        attackerSiegeReport.AttackerLosses, attackerSiegeReport.DefenderLosses);
                }
            } break;

            case ReportKind.RuinSiegeReportKind:
            // Both ruin kinds share this layout: attacker card, ruins card with the opposite win
            // flag, optional loot, attacker hero only (right hero shows absent) and losses.
            case ReportKind.NpcRuinSiegeReportKind:
            {
                var battleReport = report.RuinSiegeBattleReport;
                
                InitGeneralInfo();
                InitTopPanel();
                var won = battleReport.BattleResult == BattleResult.AttackerWon;

                FillInfo(battleReport.AttackerInfo, won, ButtleState.Attacker.GetLocalization());
                
                FillNPCInfo(report, KingdomCellObjectType.PassiveRuins, battleReport.RuinLevel, battleReport.RuinLocation, !won, ButtleState.Defender.GetLocalization());
                
                if (!battleReport.StolenLoot.IsEmpty())
                {
                    // Loot is titled Result when the attacker won and Chest otherwise; an empty
                    // bag adds no block.
                    FillResourcesHorizntal(battleReport.StolenLoot, won ? PersonalReportBlocksTitles.Result : PersonalReportBlocksTitles.Chest);
                }
                
                FillHeroShortPanel(battleReport.AttackerInfo.UserReportInfo, null);
                FillAttackerLosses(battleReport.SurvivedAttackerArmy, battleReport.SurvivedDefenderArmy, battleReport.AttackerLosses, battleReport.DefenderLosses, won);
            } break;
            // The citadel card always uses level 1 and the report's own location, and this layout
            // has no loot or hero block; totals across all joined attackers are used for the
            // losses.
            case ReportKind.NpcCitadelJointAttackBattleReport:
            {
                var jointReport = report.NpcCitadelJointAttackReport;
                
                InitGeneralInfo();
                InitTopPanel();
                var IsAttackerWin = jointReport.BattleResult == BattleResult.AttackerWon;
                
                FillInfo(jointReport.AttackerInfo, IsAttackerWin, ButtleState.Attacker.GetLocalization());
                
                FillNPCInfo(report, KingdomCellObjectType.NpcCitadel, 1, report.GetLocation(), !IsAttackerWin, ButtleState.Defender.GetLocalization());
                
                FillAttackerLosses(jointReport.TotalSurvivedAttackerArmy, jointReport.SurvivedDefenderArmy, jointReport.TotalAttackerLosses, jointReport.DefenderLosses, IsAttackerWin);
                break;
            }
            case ReportKind.NPCSiegeReportKind:
            {
                var battleReport = report.NPCSiegeReport;
                InitGeneralInfo();
                InitTopPanel();
                var won = battleReport.BattleResult == BattleResult.AttackerWon;
                FillInfo(battleReport.AttackerInfo, won, ButtleState.Attacker.GetLocalization());
                // NPCType is cast to the cell object type, so the NPC card reflects whatever kind
                // the report carries.
                FillNPCInfo(report, (KingdomCellObjectType)battleReport.NPCType, battleReport.NPCLevel, battleReport.NPCLocation, !won, ButtleState.Defender.GetLocalization());
                if (!battleReport.StolenLoot.IsEmpty())
                {
                    FillResourcesHorizntal(battleReport.StolenLoot, won ? PersonalReportBlocksTitles.Result : PersonalReportBlocksTitles.Chest);
                }
                FillHeroShortPanel(battleReport.AttackerInfo.UserReportInfo, null);
                FillAttackerLosses(battleReport.SurvivedAttackerArmy, battleReport.SurvivedDefenderArmy, battleReport.AttackerLosses, battleReport.DefenderLosses, won);
            } break;
            case ReportKind.SiegeReportKind:
            {
                // Siege, espionage, field and joint reports all fill missing attacker and defender
                // containers from obsolete info before reading UserReportInfo below.
                if (report.SiegeBattleReport.AttackerInfo == null)
                {
                    report.SiegeBattleReport.AttackerInfo = ReportInfoContainer.FromUserInfo(report.SiegeBattleReport.ObsoleteAttackerInfo);
                }
                
                if (report.SiegeBattleReport.DefenderInfo == null)
                {
                    report.SiegeBattleReport.DefenderInfo = ReportInfoContainer.FromUserInfo(report.SiegeBattleReport.ObsoleteDefenderInfo);
                }


                var siegeReport = report.SiegeBattleReport;
                
                InitGeneralInfo();
                InitTopPanel();

                // Первая панель(лево) показывает игрока или свой альянс
                if (CanFillFirst(siegeReport.AttackerInfo.UserReportInfo.UserInfo))
                {
                    FillAttackerSiegeReport(siegeReport.AttackerInfo, siegeReport.DefenderInfo, siegeReport.AttackerWon, siegeReport.StolenLoot,
                        siegeReport.SurvivedAttackerArmy, siegeReport.SurvivedDefenderArmy, siegeReport.AttackerLosses, siegeReport.DefenderLosses);
                }
                // Первая панель(лево) показывает НЕ игрока или НЕ свой альянс
                else
                {
                    FillDefenderSiegeReport(siegeReport.AttackerInfo, siegeReport.DefenderInfo, siegeReport.AttackerWon, siegeReport.StolenLoot,
                        siegeReport.SurvivedAttackerArmy, siegeReport.SurvivedDefenderArmy, siegeReport.AttackerLosses, siegeReport.DefenderLosses);
                }
            } break;

            // Ruin espionage shows the ruins' resources and army only on success; the final losses
            // block uses the spies placeholder when a side is empty.
            case ReportKind.RuinEspionageReportKind:
            {
                var ruinEspionageReport = report.RuinEspionageReport;
                var won = ruinEspionageReport.BattleResult == BattleResult.AttackerWon;
                
                InitGeneralInfo();
                InitTopPanel();
                
                FillInfo(ruinEspionageReport.AttackerInfo, won, ButtleState.Attacker.GetLocalization());

                FillNPCInfo(report, KingdomCellObjectType.PassiveRuins, ruinEspionageReport.RuinLevel, ruinEspionageReport.RuinLocation, !won, ButtleState.Defender.GetLocalization());

                if (won)
                {
                    if (!ruinEspionageReport.DefenderResources.IsEmpty())
                    {
                        FillResourcesHorizntal(ruinEspionageReport.DefenderResources, PersonalReportBlocksTitles.Result);
                    }
                    
                    FillArmyInfo(ruinEspionageReport.DefenderArmy, ruinEspionageReport.DefenderLosses);
                }
                
                FillAttackerLosses(ruinEspionageReport.SurvivedAttackerSpies, ruinEspionageReport.SurvivedDefenderSpies, ruinEspionageReport.AttackerLosses, ruinEspionageReport.DefenderLosses, won, true);
            } break;
            
            case ReportKind.NPCEspionageReportKind:
            {
                var battleReport = report.NPCEspionageReport;
                var won = battleReport.BattleResult == BattleResult.AttackerWon;

                InitGeneralInfo();
                InitTopPanel();
                
                // Unlike the ruin variant, no attacker or defender label is passed here, so the
                // cards show no side message.
                FillInfo(battleReport.AttackerInfo, won);

                FillNPCInfo(report, (KingdomCellObjectType)battleReport.NPCType, battleReport.NPCLevel, battleReport.NPCLocation, !won);

                if (won)
                {
                    if (!battleReport.StolenLoot.IsEmpty())
                    {
                        FillResourcesHorizntal(battleReport.StolenLoot, PersonalReportBlocksTitles.Result);
                    }
                    
                    FillArmyInfo(battleReport.DefenderArmy, battleReport.DefenderLosses);
                }
                
                FillAttackerLosses(battleReport.SurvivedAttackerSpies, battleReport.SurvivedDefenderSpies, battleReport.AttackerLosses, battleReport.DefenderLosses, won, true);
            } break;
            
            case ReportKind.EspionageReportKind:
            {
                if (report.EspionageReport.AttackerInfo == null)
                {
                    report.EspionageReport.AttackerInfo = ReportInfoContainer.FromUserInfo(report.EspionageReport.ObsoleteAttackerInfo);
                }
                
                if (report.EspionageReport.DefenderInfo == null)
                {
                    report.EspionageReport.DefenderInfo = ReportInfoContainer.FromUserInfo(report.EspionageReport.ObsoleteDefenderInfo);
                }

                var espionageReport = report.EspionageReport;
                
                InitGeneralInfo();
                InitTopPanel();

                // The attacker view also shows the defender's resources and army after a win; the
                // defender view shows only panels and losses.
                if (CanFillFirst(espionageReport.AttackerInfo.UserReportInfo.UserInfo))
                {
                    FillAttackerEspionageReport(espionageReport.AttackerInfo, espionageReport.DefenderInfo, espionageReport.AttackerWon, espionageReport.DefenderResources,
                        espionageReport.SurvivedAttackerSpies, espionageReport.SurvivedDefenderSpies, espionageReport.AttackerLosses, espionageReport.DefenderLosses, espionageReport.DefenderArmy);
                }
                else
                {
                    FillDefenderEspionageReport(espionageReport.AttackerInfo, espionageReport.DefenderInfo, espionageReport.AttackerWon, espionageReport.DefenderResources,
                        espionageReport.SurvivedAttackerSpies, espionageReport.SurvivedDefenderSpies, espionageReport.AttackerLosses, espionageReport.DefenderLosses);
                }
            } break;

            case ReportKind.FieldReportKind:
            {
                if (report.FieldBattleReport.AttackerInfo == null)
                {
                    report.FieldBattleReport.AttackerInfo = ReportInfoContainer.FromUserInfo(report.FieldBattleReport.ObsoleteAttackerInfo);
                }
                
                if (report.FieldBattleReport.DefenderInfo == null)
                {
                    report.FieldBattleReport.DefenderInfo = ReportInfoContainer.FromUserInfo(report.FieldBattleReport.ObsoleteDefenderInfo);
                }

                var fieldBattleReport = report.FieldBattleReport;
                
                InitGeneralInfo();
                InitTopPanel();

                // In the attacker-first layout each card is marked winner only for its matching
                // result; losses show the attacker's own row in full, and the defender row only
                // when the attacker won.
                if (CanFillFirst(fieldBattleReport.AttackerInfo.UserReportInfo.UserInfo))
                {
                    FillUserInfo(fieldBattleReport.AttackerInfo.UserReportInfo.UserInfo,
                            fieldBattleReport.BattleResult == BattleResult.AttackerWon, ButtleState.Attacker.GetLocalization());
                    FillUserInfo(fieldBattleReport.DefenderInfo.UserReportInfo.UserInfo,
                            fieldBattleReport.BattleResult == BattleResult.DefenderWon, ButtleState.Defender.GetLocalization());
                    
                    FillHeroShortPanel(fieldBattleReport.AttackerInfo.UserReportInfo, fieldBattleReport.DefenderInfo.UserReportInfo);
                    var panel = FillHorizontalPanelWithTitle(PersonalReportBlocksTitles.Losses.GetLocalizedName());
                    FillLossTroopsShort(fieldBattleReport.SurvivedAttackerArmy, fieldBattleReport.AttackerLosses, panel.Container, true);
                    FillLossTroopsShort(fieldBattleReport.SurvivedDefenderArmy, fieldBattleReport.DefenderLosses, panel.Container, fieldBattleReport.BattleResult == BattleResult.AttackerWon);
                }
                else
                {
                    // Defender-first layout mirrors the attacker one: defender card and hero on
                    // the left, then the defender's own loss row with showTotal true.
                    FillUserInfo(fieldBattleReport.DefenderInfo.UserReportInfo.UserInfo,
                        fieldBattleReport.BattleResult != BattleResult.AttackerWon, ButtleState.Defender.GetLocalization());
                    FillUserInfo(fieldBattleReport.AttackerInfo.UserReportInfo.UserInfo,
                        fieldBattleReport.BattleResult != BattleResult.DefenderWon, ButtleState.Attacker.GetLocalization());
                    FillHeroShortPanel(fieldBattleReport.DefenderInfo.UserReportInfo, fieldBattleReport.AttackerInfo.UserReportInfo);
                    var panel = FillHorizontalPanelWithTitle(PersonalReportBlocksTitles.Losses.GetLocalizedName());
                    FillLossTroopsShort(fieldBattleReport.SurvivedDefenderArmy, fieldBattleReport.DefenderLosses, panel.Container, true);

                    FillLossTroopsShort(fieldBattleReport.SurvivedAttackerArmy, fieldBattleReport.AttackerLosses, panel.Container,
                        fieldBattleReport.BattleResult == BattleResult.DefenderWon);
                }
            } break;
            case ReportKind.JointAttackReportKind:
            {
                if (report.JointAttackReport.AttackerInfo == null)
                {
                    report.JointAttackReport.AttackerInfo = ReportInfoContainer.FromUserInfo(report.JointAttackReport.ObsoleteAttackerInfo);
                }
                
                if (report.JointAttackReport.DefenderInfo == null)
                {
                    report.JointAttackReport.DefenderInfo = ReportInfoContainer.FromUserInfo(report.JointAttackReport.ObsoleteDefenderInfo);
                }

                var jointReport = report.JointAttackReport;
                
                InitGeneralInfo();
                InitTopPanel();

                // Joint attacks also put the attacker first when IsMeOrSameAlliance holds for the
                // attacker container, not only when CanFillFirst does.
                if (CanFillFirst(jointReport.AttackerInfo.UserReportInfo.UserInfo) ||
                    jointReport.AttackerInfo.IsMeOrSameAlliance())
                {
                    // No loot is passed; losses use the totals summed over all joined attackers.
                    FillAttackerSiegeReport(jointReport.AttackerInfo, jointReport.DefenderInfo, jointReport.AttackerWon, null,
                        jointReport.TotalSurvivedAttackerArmy, jointReport.SurvivedDefenderArmy, jointReport.TotalAttackerLosses, jointReport.DefenderLosses);
                }
                else
                {
                    FillDefenderSiegeReport(jointReport.AttackerInfo, jointReport.DefenderInfo, jointReport.AttackerWon, null,
                        jointReport.TotalSurvivedAttackerArmy, jointReport.SurvivedDefenderArmy, jointReport.TotalAttackerLosses, jointReport.DefenderLosses);
                }
            } break;
        }
    }

    /// <summary>
    /// Shows a user card when user info exists, otherwise an alliance hall card; a container with
    /// neither adds nothing.
    /// </summary>
    private void FillInfo(ReportInfoContainer info, bool winner, string message = null)
    {
        if (info.UserReportInfo != null)
        {
            FillUserInfo(info.UserReportInfo.UserInfo, winner, message);
        }
        else if (info.AHInfoCropped != null)
        {
            FillAHInfo(info.AHInfoCropped, winner, message);
        }
    }
    /// <summary>
    /// True for the local user, or, only in alliance view, for a member of the player's alliance;
    /// &amp;&amp; binds tighter than ||, so the alliance check never applies to personal reports.
    /// </summary>
    private bool CanFillFirst(UserInfoCropped userInfo)
    {
        return userInfo.UserId.Equals(_myUserId) ||
               _reportType == ReportsManager.ReportType.alliance && IsSameAlliance(userInfo);
    }

    private bool IsSameAlliance(UserInfoCropped userInfo)  
    {
        return Game.State.AlliancesManager.IsMyAlliance(userInfo.AllianceInfo);
    }
    
    /// <summary>
    /// initiator is passed on to the general info block; gathering, monster, trade, mismatch and
    /// satellite reports set it, all other kinds leave it false.
    /// </summary>
    private void InitGeneralInfo(bool initiator = false)
    {
        _generalInfo.Init(_report.Report, initiator);
    }

    private void InitTopPanel()
    {
        // The march mismatch panel is visible only for MarchPurposeMismatchKind reports.
        var isMarchMismatch = (ReportKind)_report.Report.ReportKind == ReportKind.MarchPurposeMismatchKind;
        // Set before the top panel is rebuilt, so the mismatch panel from a previous report does
        // not stay visible on a different kind.
        _marchMismatch.gameObject.SetActive(isMarchMismatch);
        
        // Clearing here is needed because the top panel container is not a child of _content, so
        // ClearContent does not remove its old cards.
        _topPanel.ClearContainer();
        _topPanel.Init(_report.Report);
        ShowMarchMismatch = isMarchMismatch;
        RaisePropertyChanged(nameof(ShowMarchMismatch));
    }

    /// <summary>
    /// Each card is added to the top panel container, so call order decides left and right: the
    /// first call is the left card.
    /// </summary>
    private void FillUserInfo(UserInfoCropped userInfo, bool winner, string message = null)
    {
        var infoObj = _userInfo.InstantiatePrefab(_topPanel.Container);
        infoObj.Init(userInfo, winner, message);
    }

    private void FillMonsterInfo()
    {
        var infoObj = _monsterInfo.InstantiatePrefab(_topPanel.Container);
        infoObj.Init(_report.Report);
    }

    /// <summary>
    /// The won flag is the NPC side's result, so callers pass the negation of the attacker's win.
    /// </summary>
    private void FillNPCInfo(ReportWrapper report, KingdomCellObjectType npcKind, int level, KingdomLocation location, bool won, string message = null)
    {
        var infoObj = _npcInfo.InstantiatePrefab(_topPanel.Container);
        infoObj.Init(report, npcKind, level, location, won, message);
    }

    private void FillAHInfo(AllianceHallInfoCropped ah_info, bool winner, string message = null)
    {
        var infoObj = _ahInfo.InstantiatePrefab(_topPanel.Container);
        infoObj.Init(ah_info, winner, message);
    }
    
    /// <summary>
    /// Titles the block with the name of the hero from GetHeroInfo(true), then places the hero
    /// card, a separator and the battle stats side by side in that block.
    /// </summary>
    private void FillMonsterBattleInfo()
    {
        var heroPanel = FillHorizontalPanelWithTitle(_report.Report.GetHeroInfo(true).NameInfo.Name);

        _heroInfo.InstantiatePrefab(heroPanel.Container).Init(_report.Report);
        _horizontalSeparator.InstantiatePrefab(heroPanel.Container);
        _battleInfo.InstantiatePrefab(heroPanel.Container).Init(_report.Report);
    }

    private void FillLocationInfo(ReportWrapper report, KingdomLocation location)
    {
        var infoObj = _locationInfo.InstantiatePrefab(_topPanel.Container);
        infoObj.Init(report, location);
    }

    /// <summary>
    /// Attacker-first battle layout: cards, optional loot titled from the attacker's view, attacker
    /// hero on the left and attacker losses; null or empty loot adds no block.
    /// </summary>
    private void FillAttackerSiegeReport(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon, LootBag loot,
        ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses)
    {
        FillAttackerPvPPannel(attacker, defender, attackerWon);
        
        if (loot != null && !loot.IsEmpty())
        {
            FillResourcesHorizntal(loot, attackerWon ? PersonalReportBlocksTitles.Result : PersonalReportBlocksTitles.Chest);
        }

        FillHeroShortPanel(attacker.UserReportInfo, defender.UserReportInfo);
        FillAttackerLosses(survivedAttackerArmy, survivedDefenderArmy, attackerLosses, defenderLosses, attackerWon);
    }

    /// <summary>
    /// Espionage layout for the attacker side: resources and the defender army appear only after a
    /// win, and no hero row is shown.
    /// </summary>
    private void FillAttackerEspionageReport(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon, LootBag loot,
        ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses, ArmyState defenderArmy)
    {
        FillAttackerPvPPannel(attacker, defender, attackerWon);

        if (attackerWon)
        {
            if (!loot.IsEmpty())
            {
                FillResourcesHorizntal(loot, PersonalReportBlocksTitles.Result);
            }
            
            FillArmyInfo(defenderArmy, defenderLosses);
        }
        
        FillAttackerLosses(survivedAttackerArmy, survivedDefenderArmy, attackerLosses, defenderLosses, attackerWon);
    }

    /// <summary>
    /// Defender-side espionage shows only the two cards and losses, so the defender is never shown
    /// the attacker's intel blocks.
    /// </summary>
    private void FillDefenderEspionageReport(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon, LootBag loot,
        ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses)
    {
        FillDefenderPvPPannel(attacker, defender, attackerWon);
        FillDefenderLosses(survivedAttackerArmy, survivedDefenderArmy, attackerLosses, defenderLosses, attackerWon);
    }

    private void FillDefenderSiegeReport(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon, LootBag loot,
        ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses)
    {
        FillDefenderPvPPannel(attacker, defender, attackerWon);

        if (loot != null && !loot.IsEmpty())
        {
            // Loot title is inverted for the defender: Result when the attacker lost, Chest when
            // the attacker won.
            FillResourcesHorizntal(loot, !attackerWon ? PersonalReportBlocksTitles.Result : PersonalReportBlocksTitles.Chest);
        }

        FillHeroShortPanel(defender.UserReportInfo, attacker.UserReportInfo);

        FillDefenderLosses(survivedAttackerArmy, survivedDefenderArmy, attackerLosses, defenderLosses, attackerWon);
    }

    /// <summary>
    /// Adds the attacker card first, so it lands on the left; the defender gets the opposite win
    /// flag.
    /// </summary>
    private void FillAttackerPvPPannel(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon)
    {
        FillInfo(attacker, attackerWon, ButtleState.Attacker.GetLocalization());
        FillInfo(defender, !attackerWon, ButtleState.Defender.GetLocalization());
    }

    /// <summary>
    /// Same two cards in reverse order, putting the defender on the left.
    /// </summary>
    private void FillDefenderPvPPannel(ReportInfoContainer attacker, ReportInfoContainer defender, bool attackerWon)
    {
        FillInfo(defender, !attackerWon, ButtleState.Defender.GetLocalization());
        FillInfo(attacker, attackerWon, ButtleState.Attacker.GetLocalization());
    }

    /// <summary>
    /// Own row always passes showTotal true; the opposing row passes showTotal only if the attacker
    /// won. For example, after a lost attack the defender row is a short block even if that army is
    /// empty.
    /// </summary>
    private void FillAttackerLosses(ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses, bool attackerWon, bool isSpyReport = false)
    {
        var panel = FillHorizontalPanelWithTitle(PersonalReportBlocksTitles.Losses.GetLocalizedName());
        
        FillLossTroopsShort(survivedAttackerArmy, attackerLosses, panel.Container, true, isSpyReport);
        FillLossTroopsShort(survivedDefenderArmy, defenderLosses, panel.Container, attackerWon, isSpyReport);
    }

    /// <summary>
    /// Mirror of FillAttackerLosses: the defender's row is full and the attacker's row gets
    /// showTotal only when the defender won.
    /// </summary>
    private void FillDefenderLosses(ArmyState survivedAttackerArmy, ArmyState survivedDefenderArmy,
        ArmyDelta attackerLosses, ArmyDelta defenderLosses, bool attackerWon, bool isSpyReport = false)
    {
        var panel = FillHorizontalPanelWithTitle(PersonalReportBlocksTitles.Losses.GetLocalizedName());
        
        FillLossTroopsShort(survivedDefenderArmy, defenderLosses, panel.Container, true, isSpyReport);
        FillLossTroopsShort(survivedAttackerArmy, attackerLosses, panel.Container, !attackerWon, isSpyReport);
    }

    /// <summary>
    /// A null bag adds nothing; tax arguments are fixed at zero, null and false so no tax is shown.
    /// </summary>
    private void FillResourcesHorizntal(LootBag loot, PersonalReportBlocksTitles kind)
    {
        if (loot == null)
        {
            return;
        }

        var infoObj = _rewardInfoHorizontal.InstantiatePrefab(_content);
        infoObj.Init(loot, kind, 0, null, false);
    }

    private void FillResourcesVerical(LootBag loot, PersonalReportBlocksTitles kind)
    {
        if (loot == null)
        {
            return;
        }
        
        var infoObj = _rewardInfoVertical.InstantiatePrefab(_content);
        infoObj.Init(loot, kind, 0, null, false);
    }
    
    /// <summary>
    /// The only resource fill that forwards tax data; canFillTax comes from the report's
    /// TaxAppliable flag.
    /// </summary>
    private void FillResourcesWithTax(LootBag loot, PersonalReportBlocksTitles kind, int tax, LootBag lootTax, bool canFillTax)
    {
        if (loot == null)
        {
            return;
        }
        
        var infoObj = _rewardInfoVertical.InstantiatePrefab(_content);
        infoObj.Init(loot, kind, tax, lootTax, canFillTax);
    }

    private void FillLossTroops(ArmyState army, ArmyDelta loss, Transform parent, bool showTotal)
    {
        var infoObj = _lossTroops.InstantiatePrefab(parent);
        infoObj.Init(army, loss, showTotal);
    }

    private void FillLossTroopsShort(ArmyState army, ArmyDelta loss, Transform parent, bool showTotal,
        bool isSpyReport = false)
    {
        // Placeholder only when all three hold: empty army, no losses, and showTotal. With
        // showTotal false the short block is still built even for an empty army.
        if (army.IsEmptyArmy() && loss.WithoutLooses() && showTotal)
        {
            if (isSpyReport)
            {
                _spiesAbsent.InstantiatePrefab(parent);
            }
            else
            {
                _armyAbsent.InstantiatePrefab(parent);
            }
            
            return;
        }

        var infoObj = _lossTroopsShort.InstantiatePrefab(parent);
        infoObj.Init(army, loss, showTotal);
    }

    /// <summary>
    /// Army block is added under _content after any loot block, so it appears below it.
    /// </summary>
    private void FillArmyInfo(ArmyState army, ArmyDelta loss)
    {
        var infoObj = _armyInfo.InstantiatePrefab(_content);
        infoObj.Init(army, loss);
    }

    private void FillReinforcementInfo(ArmyState army, HeroInfo hero)
    {
        var infoObj = _reinforcementInfo.InstantiatePrefab(_content);
        infoObj.Init(army, hero);
    }
    
    /// <summary>
    /// Always builds a Hero-titled row with two slots, left then right; a side with no info or no
    /// hero gets the absent placeholder, so the row keeps two entries.
    /// </summary>
    private void FillHeroShortPanel(UserReportInfo leftInfo, UserReportInfo rightInfo)
    {
        var panel = FillHorizontalPanelWithTitle(ScriptLocalization.Hero);

        if (leftInfo == null || leftInfo.HeroInfo == null)
        {
            _heroAbsent.InstantiatePrefab(panel.Container);
        }
        else
        {
            // Gained experience is cast to long for Init, and the Vector2 direction tells the card
            // which side it is on.
            _heroInfoShort.InstantiatePrefab(panel.Container).Init(leftInfo.HeroInfo, leftInfo.HeroExperienceBefore, (long)leftInfo.GainedHeroExperience, Vector2.left);
        }

        if (rightInfo == null || rightInfo.HeroInfo == null)
        {
            _heroAbsent.InstantiatePrefab(panel.Container);
        }
        else
        {
            _heroInfoShort.InstantiatePrefab(panel.Container).Init(rightInfo.HeroInfo, rightInfo.HeroExperienceBefore, (long)rightInfo.GainedHeroExperience, Vector2.right);
        }
    }

    private PersonalReportHorizontalBlock FillHorizontalPanel()
    {
        return _horizontalBlock.InstantiatePrefab(_content);
    }
    /// <summary>
    /// Every titled block is added to _content in call order, and its Container is where callers
    /// add the side-by-side parts.
    /// </summary>
    private PersonalReportHorizontalBlock FillHorizontalPanelWithTitle(string title)
    {
        var panel = _horizontalBlockWithTitle.InstantiatePrefab(_content);
        panel.Init(title);
        return panel;
    }

    /// <summary>
    /// Only valid when CanMoveNext is true: Skip past the current index then First gives the next
    /// item, e.g. index 2 of 5 skips 3 and opens index 3; at the last index First throws on the
    /// empty sequence.
    /// </summary>
    public void MoveNext()
    {
        _report = Items.Skip(CurrentIndex + 1).First();
        Setup();
    }

    /// <summary>
    /// Only valid when CanMoveBack is true: index 3 skips 2 and opens index 2. At index 0 Skip(-1)
    /// skips nothing, so the first item is opened again.
    /// </summary>
    public void MoveBack()
    {
        _report = Items.Skip(CurrentIndex - 1).First();
        Setup();
    }

    /// <summary>
    /// Deletes the shown report from the manager and leaves the screen; the method does not check
    /// CanDelete itself.
    /// </summary>
    public void Remove()
    {
        Game.State.ReportsManager.DeleteReport(_report);
        
        UI.Manager.Back();
    }
}
