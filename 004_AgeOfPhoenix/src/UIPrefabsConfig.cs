/*
 * Builds three lookup tables that turn UI ids into prefab resource paths: one for windows, one for
 * popups and one for tabs. The constructor fills all of them through three overloads of Map before
 * any of the read-only properties can hand a table out. A window entry holds its prefab path plus
 * an ordered list of tab ids. Tab paths are registered separately in the tab table, so one tab
 * prefab can serve many windows. The final branch on Game.IsPCVersion registers platform-specific
 * prefabs under ids that the shared entries already refer to.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

/// <summary>
/// Has no state beyond the three tables. Each new instance rebuilds them all, and its platform
/// choice is fixed by whatever Game.IsPCVersion returned while that constructor ran.
/// </summary>
public class UIPrefabsConfig
{
    /// <summary>
    /// Maps each window id to its prefab path and its tab id list. Only the WindowId overload of
    /// Map writes to it.
    /// </summary>
    private Dictionary<WindowId, WindowIdMap> _windowsIdMap;
    /// <summary>
    /// Maps each popup id to a prefab path. Popups carry no tab list, so several popup ids can
    /// point at one prefab path.
    /// </summary>
    private Dictionary<PopupId, PrefabPathMap> _popupsIdMap;
    /// <summary>
    /// Maps each tab id to a prefab path. Because tabs are keyed by id, the same tab can appear in
    /// several window lists while its path is stored here once.
    /// </summary>
    private Dictionary<TabId, PrefabPathMap> _tabsIdMap;

    /// <summary>
    /// Registers shared windows, then popups, then tabs, then the platform-dependent windows and
    /// tabs. The order of calls matters only if an id is mapped twice, because the later Map call
    /// replaces the earlier entry.
    /// </summary>
    public UIPrefabsConfig()
    {
        // Each table is presized to the member count that Enum.GetValues reports for its enum. For
        // an enum with 150 members the table starts with room for at least 150 entries, so one
        // entry per id causes no rehash. This is only a starting capacity: extra keys still fit,
        // and unmapped ids just leave slots empty.
        _windowsIdMap = new Dictionary<WindowId, WindowIdMap>(Enum.GetValues(typeof(WindowId)).Length);
        _popupsIdMap = new Dictionary<PopupId, PrefabPathMap>(Enum.GetValues(typeof(PopupId)).Length);
        _tabsIdMap = new Dictionary<TabId, PrefabPathMap>(Enum.GetValues(typeof(TabId)).Length);

        // Each window call passes the prefab path followed by its tab ids as a params list;
        // WindowIdMap receives them in the order written, here a single account-linking tab.
        Map(WindowId.AccountLinking, "UIPrefabs/Windows/AccountLinking"
            , TabId.AccountLinkingTab
            );

        // WindowIdMap is built from these three tab ids in this order, so rearranging the lines
        // changes the array it receives.
        Map(WindowId.AccountMenu, "UIPrefabs/Windows/AccountMenu"
            , TabId.SocialAccountsTab
            , TabId.PrivacyTab
            , TabId.AccountMenuTab
            );

        Map(WindowId.AccountRestore, "UIPrefabs/Windows/AccountRestore"
            , TabId.AccountRestoringTab
            );

        // Alliance_MembershipTab and Alliance_ListTab also appear in AllianceInfo and
        // AllianceCreate below. Their paths are set once in the tab section, so editing those
        // paths affects every window that lists them.
        Map(WindowId.Alliance, "UIPrefabs/Windows/Alliance"
            , TabId.Alliance_MyAllianceTab
            , TabId.Alliance_MembershipTab
            , TabId.Alliance_ManagementTab
            , TabId.Alliance_ListTab
        );

        Map(WindowId.AllianceClansmensBattles, "UIPrefabs/Windows/AllianceClansmensBattles"
            , TabId.Alliance_ClansmensBattlesTab
        );

        // Shares Alliance_ListTab with the Alliance window and adds Alliance_RequestsTab, which no
        // other window in these tables lists.
        Map(WindowId.AllianceCreate, "UIPrefabs/Windows/AllianceCreate"
            , TabId.Alliance_CreateTab
            , TabId.Alliance_ListTab
            , TabId.Alliance_RequestsTab
        );

        Map(WindowId.AllianceHelpUpgrade, "UIPrefabs/Windows/AllianceHelpUpgrade"
            , TabId.Alliance_HelpUpgradeTab
            , TabId.Alliance_HelpMeUpgradeTab
        );

        // Alliance_StatisticTab and Alliance_MessageWallTab are also the only tabs of
        // AllianceStatistics and AllianceMessageWall, so the same tab prefab serves both this
        // combined window and a dedicated one.
        Map(WindowId.AllianceInfo, "UIPrefabs/Windows/AllianceInfo"
            , TabId.Alliance_InfoTab
            , TabId.Alliance_StatisticTab
            , TabId.Alliance_MembershipTab
            , TabId.Alliance_MessageWallTab
        );

        Map(WindowId.AllianceInvitations, "UIPrefabs/Windows/AllianceInvitations"
            , TabId.Alliance_InvitationTab
        );

        Map(WindowId.AllianceMembersRanking, "UIPrefabs/Windows/AllianceMembersRanking"
            , TabId.Alliance_MembersRankingTab
        );

        Map(WindowId.AllianceMessageWall, "UIPrefabs/Windows/AllianceMessageWall"
            , TabId.Alliance_MessageWallTab
        );

        Map(WindowId.AllianceStatistics, "UIPrefabs/Windows/AllianceStatistics"
            , TabId.Alliance_StatisticTab
        );

        Map(WindowId.AllianceTransferPower, "UIPrefabs/Windows/AllianceTransferPower"
            , TabId.Alliance_TransferPowerTab
        );

        // GeneralInfoTab heads the tab lists of several building windows, such as Barracks,
        // Citadel, Garrison, Hospital, Market and Staff, and all of them share its single path
        // entry.
        Map(WindowId.Barracks, "UIPrefabs/Windows/Barracks"
            , TabId.GeneralInfoTab
            , TabId.BarracksTroopsTab
            , TabId.BarracksTrainingTab
        );

        Map(WindowId.BankOffers, "UIPrefabs/Windows/BankOffers"
            , TabId.BankOffersTab
        );

        Map(WindowId.Blacklist, "UIPrefabs/Windows/Blacklist"
            , TabId.BlacklistTab
        );

        Map(WindowId.BoostersShopCategories, "UIPrefabs/Windows/BoostersShopCategories"
            , TabId.BoostShopCategoriesTab
        );

        Map(WindowId.BundleDetail, "UIPrefabs/Windows/BundleDetail"
            , TabId.BundleDetailTab
        );

        Map(WindowId.ChangeNameAndUserPic, "UIPrefabs/Windows/ChangeNameAndUserPic"
            , TabId.ChangeNameAndUserPicTab
        );

        // Lists three chat tabs; the private chat tab is not listed here but in PlayerInfo and
        // PrivateChat.
        Map(WindowId.Chat, "UIPrefabs/Windows/Chat"
            , TabId.ChatCommonTab
            , TabId.ChatLocalizedTab
            , TabId.ChatClanTab
        );

        Map(WindowId.ChooseArmy, "UIPrefabs/Windows/ChooseArmy"
            , TabId.ChooseArmyTab
        );

        Map(WindowId.Citadel, "UIPrefabs/Windows/Citadel"
            , TabId.GeneralInfoTab
            , TabId.CitadelProfileTab
            , TabId.CitadelStaticticsTab
        );

        Map(WindowId.CitadelStatisticsInfo, "UIPrefabs/Windows/CitadelStatisticsInfo"
            , TabId.CitadelStatInfoTab
        );

        Map(WindowId.CombatUnitInfo, "UIPrefabs/Windows/CombatUnitInfo"
            , TabId.CombatUnitInfoTab
        );

        Map(WindowId.CombatUnitSkin, "UIPrefabs/Windows/CombatUnitSkin"
            , TabId.CombatUnitSkinTab
        );

        Map(WindowId.ConstructionWindow, "UIPrefabs/Windows/ConstructionWindow"
            , TabId.ConstructionTab
        );

        Map(WindowId.CraftEquipmentItem, "UIPrefabs/Windows/CraftEquipmentItem"
            , TabId.CraftEquipmentItemTab
        );

        Map(WindowId.DailyQuests, "UIPrefabs/Windows/DailyQuests"
            , TabId.DailyQuests_PersonalTab
            , TabId.DailyQuests_AllianceTab
            , TabId.DailyQuests_PremiumTab
        );

        Map(WindowId.DebugSettings, "UIPrefabs/Windows/DebugSettings"
            , TabId.DebugSettingsTab
        );

        Map(WindowId.EquipmentItemInfo, "UIPrefabs/Windows/EquipmentItemInfo"
            , TabId.EquipmentItemInfoTab
        );

        Map(WindowId.EquipmentItems, "UIPrefabs/Windows/EquipmentItems"
            , TabId.EquipmentItemsTab
        );

        Map(WindowId.EventInfo, "UIPrefabs/Windows/EventInfo"
            , TabId.EventsInfoTab
            , TabId.EventsRankingTab
        );

        Map(WindowId.Events, "UIPrefabs/Windows/Events"
            , TabId.EventsTab
        );

        Map(WindowId.Garrison, "UIPrefabs/Windows/Garrison"
            , TabId.GeneralInfoTab
            , TabId.GarrisonReinforcementsTab
            , TabId.GarrisonReadyToJointAttakTab
        );

        // Workshop_CacheTab gets its path only inside the platform branch at the end, which picks
        // either a WindowsTab prefab or the plain one. GemsCache therefore shows a different cache
        // tab prefab on PC without any branching of its own.
        Map(WindowId.GemsCache, "UIPrefabs/Windows/GemsCache"
            , TabId.Workshop_CacheTab
        );

        Map(WindowId.GeneralInformation, "UIPrefabs/Windows/GeneralInformation"
            , TabId.GeneralInfoTab
        );

        Map(WindowId.HeroBonuses, "UIPrefabs/Windows/HeroBonuses"
            , TabId.HeroBonusesTab
        );

        Map(WindowId.HeroChangeSkin, "UIPrefabs/Windows/HeroChangeSkin"
            , TabId.HeroChangeSkinTab
        );

        // HeroDollTab is listed here and in PlayerInfo. On PC, HeroHouseWide lists HeroDollWideTab
        // instead, while HeroHouse keeps this narrow tab on every platform.
        Map(WindowId.HeroHouse, "UIPrefabs/Windows/HeroHouse"
            , TabId.GeneralInfoTab
            , TabId.HeroDollTab
        );

        Map(WindowId.HeroSkills, "UIPrefabs/Windows/HeroSkills"
            , TabId.HeroMainSkillsTreeTab
            , TabId.HeroInvaderSkillsTreeTab
        );

        Map(WindowId.HeroSkillsUpgrade, "UIPrefabs/Windows/HeroSkillsUpgrade"
            , TabId.HeroSkillUpgradeTab
        );

        Map(WindowId.Help, "UIPrefabs/Windows/Help"
            , TabId.HelpTab
        );

        Map(WindowId.HelpInfo, "UIPrefabs/Windows/HelpInfo"
            , TabId.HelpInfoTab
        );

        Map(WindowId.Hospital, "UIPrefabs/Windows/Hospital"
            , TabId.GeneralInfoTab
            , TabId.HospitalHealingTab
            , TabId.HospitalResurrectionTab
        );

        // A tab id and the prefab path behind it need not share a name: ItemsInventoryTab resolves
        // to HeroStoreInventoryTab in the tab section.
        Map(WindowId.ItemsStore, "UIPrefabs/Windows/ItemsStore"
            , TabId.ItemsInventoryTab
        );

        Map(WindowId.JointAttackInfo, "UIPrefabs/Windows/JointAttackInfo"
            , TabId.JointAttackInfoTab
        );

        // Reuses ShrineOfWarJointAttacksTab, the second tab of the ShrineOfWar window, as its only
        // tab.
        Map(WindowId.JointAttackList, "UIPrefabs/Windows/JointAttackList"
            , TabId.ShrineOfWarJointAttacksTab
        );

        // None of these three tab ids gets a path in the shared tab section; all are set in the
        // platform branch. With Game.IsPCVersion true, ReportsTab resolves to
        // Tabs/Mail/ReportsWindowsTab, otherwise to Tabs/Mail/ReportsTab. This window entry lists
        // the same id either way.
        Map(WindowId.Mail, "UIPrefabs/Windows/Mail"
            , TabId.ReportsTab
            , TabId.SystemReportsTab
            , TabId.MailContactsTab
        );

        // MailFavoritesTab and MailConversationsTab take their paths from the platform branch,
        // while MailBlacklistTab is registered once in the shared tab section.
        Map(WindowId.MailContacts, "UIPrefabs/Windows/MailContacts"
            , TabId.MailFavoritesTab
            , TabId.MailConversationsTab
            , TabId.MailBlacklistTab
        );

        Map(WindowId.MarchInfo, "UIPrefabs/Windows/MarchInfo"
            , TabId.MarchInfoTab
        );

        Map(WindowId.Markers, "UIPrefabs/Windows/Markers"
            , TabId.MarkersTab
        );

        // Lists the shared general info tab and MarketAidTab; resource help is the separate
        // MarketResourcesHelp window below.
        Map(WindowId.Market, "UIPrefabs/Windows/Market"
            , TabId.GeneralInfoTab,
            TabId.MarketAidTab
        );

        Map(WindowId.MarketResourcesHelp, "UIPrefabs/Windows/MarketResourcesHelp"
            , TabId.MarketResourcesHelpTab
        );

        Map(WindowId.Menagerie, "UIPrefabs/Windows/Menagerie"
            , TabId.GeneralInfoTab
            , TabId.MenagerieTroopsTab
            , TabId.MenagerieTrainingTab

        );

        Map(WindowId.MenuUIController, "UIPrefabs/Windows/MenuUIController"
            , TabId.MenuTab
        );

        Map(WindowId.News, "UIPrefabs/Windows/News"
            , TabId.NewsTab
        );

        Map(WindowId.PersonalReportInfo, "UIPrefabs/Windows/PersonalReportInfo"
            , TabId.PersonalReportInfoTab
        );

        // Combines its own tab with HeroDollTab from HeroHouse and ChatPrivateTab from
        // PrivateChat, so edits to those two tab paths also change this window.
        Map(WindowId.PlayerInfo, "UIPrefabs/Windows/PlayerInfo"
            , TabId.PlayerInfoTab
            , TabId.HeroDollTab
            , TabId.ChatPrivateTab
        );

        Map(WindowId.PrivateChat, "UIPrefabs/Windows/PrivateChat"
            , TabId.ChatPrivateTab
        );

        Map(WindowId.PurchaseShopItems, "UIPrefabs/Windows/PurchaseShopItems"
            , TabId.PurchaseShopItemsTab
        );

        Map(WindowId.QuestInfo, "UIPrefabs/Windows/QuestInfo"
            , TabId.QuestInfoTab
        );

        // CampaignActTab is shared with the Campaign window, while QuestsUnionTab is listed only
        // here.
        Map(WindowId.Quests, "UIPrefabs/Windows/Quests"
            , TabId.CampaignActTab
            , TabId.QuestsTab
            , TabId.QuestsUnionTab
        );

        Map(WindowId.Ranking, "UIPrefabs/Windows/Ranking"
            , TabId.RankingKingdomUsersTab
            , TabId.RankingAllKingdomsUsersTab
        );

        Map(WindowId.ReinforcementDetail, "UIPrefabs/Windows/ReinforcementDetail"
            , TabId.ReinforcementDetailTab
        );

        Map(WindowId.ReportInfo, "UIPrefabs/Windows/ReportInfo"
            , TabId.ReportInfoTab
        );

        Map(WindowId.ResearchCards, "UIPrefabs/Windows/ResearchCards"
            , TabId.ResearchTreeTab
        );

        Map(WindowId.Settings, "UIPrefabs/Windows/Settings"
            , TabId.SettingsTab
        );

        Map(WindowId.PushSettings, "UIPrefabs/Windows/PushSettings"
            , TabId.PushSettingsTab
        );

        Map(WindowId.ShrineOfWar, "UIPrefabs/Windows/ShrineOfWar"
            , TabId.GeneralInfoTab
            , TabId.ShrineOfWarJointAttacksTab
        );

        Map(WindowId.Staff, "UIPrefabs/Windows/Staff"
            , TabId.GeneralInfoTab
            , TabId.StaffTroopsInfoTab
            , TabId.StaffMarchesTab
            , TabId.StaffGarrisonTab
        );

        Map(WindowId.SystemReportInfo, "UIPrefabs/Windows/SystemReportInfo"
            , TabId.SystemReportInfoTab
        );

        Map(WindowId.VipStatusBonuses, "UIPrefabs/Windows/VipStatusBonuses"
            , TabId.VipStatusBonusesTab
        );

        Map(WindowId.VipStatusInfo, "UIPrefabs/Windows/VipStatusInfo"
            , TabId.VipStatusTab
        );

        Map(WindowId.Watchtower, "UIPrefabs/Windows/Watchtower"
            , TabId.GeneralInfoTab
            , TabId.WatchtowerNavigatorTab
        );

        // The prefab is named IncomingAttackList rather than after the window id, so renaming the
        // prefab means editing this string, not the enum.
        Map(WindowId.IncomingAttacks, "UIPrefabs/Windows/IncomingAttackList"
           , TabId.IncomingAttackListTab
       );

        Map(WindowId.DailyBonus, "UIPrefabs/Windows/DailyBonusWindow"
            , TabId.DailyBonusTab
        );

        // Called with no tab ids, so the params array reaches WindowIdMap as an empty array, not
        // null. Its prefab lives under UIPrefabs/TopWindows rather than Windows, as do those of
        // VipLevelUp and CampaignActClaim.
        Map(WindowId.LevelUp, "UIPrefabs/TopWindows/LevelUpWindow"
        );

        Map(WindowId.VipLevelUp, "UIPrefabs/TopWindows/VipLevelUpWindow"
        );

        Map(WindowId.AllianceHallList, "UIPrefabs/Windows/AllianceHallListWindow"
            , TabId.AllianceHallListTab
        );

        Map(WindowId.AllianceHallInfo, "UIPrefabs/Windows/AllianceHallInfoWindow"
            , TabId.AllianceHallInfoTab
            , TabId.AllianceHallResourcesTab
            , TabId.AllianceHallReinforcementTab
        );

        Map(WindowId.AllianceHallResourcesAid, "UIPrefabs/Windows/AllianceHallResourcesAid"
            , TabId.AllianceHallResourcesAidTab
        );

        Map(WindowId.AllianceHallResourcesHelp, "UIPrefabs/Windows/AllianceHallResourcesHelp"
            , TabId.AllianceHallResourcesHelpTab
        );

        Map(WindowId.BoostsShopWindow, "UIPrefabs/Windows/BoostsShop"
            , TabId.BoostsShopTab
        );

        Map(WindowId.Campaign, "UIPrefabs/Windows/Campaign"
            , TabId.CampaignActTab
        );

        Map(WindowId.CampaignChapterSelect, "UIPrefabs/Windows/CampaignChapterSelect"
            , TabId.CampaignChapterTab
        );

        // Another top window without tabs; the empty params array is its only difference in shape
        // from a tabbed entry.
        Map(WindowId.CampaignActClaim, "UIPrefabs/TopWindows/CampaignActClaimWindow"
        );

        // Gathers the three union tabs, each registered under Tabs/Troops and separate from the
        // tabs of the Barracks, Hospital and Staff windows.
        Map(WindowId.Troops, "UIPrefabs/Windows/Troops"
            , TabId.BarracksUnionTab
            , TabId.HospitalUnionTab
            , TabId.StaffUnionTab
        );

        Map(WindowId.Satellites, "UIPrefabs/Windows/SatellitesWindow"
            , TabId.SatellitesTab
        );

        Map(WindowId.MiniMap, "UIPrefabs/Windows/MiniMapWindow"
            , TabId.MiniMapTab
        );

        Map(WindowId.GachaChest, "UIPrefabs/Windows/GachaChest"
            , TabId.GachaChestTab
        );

        Map(WindowId.ChatModeration, "UIPrefabs/Windows/ChatModeration"
            ,  TabId.ChatModerationTab
         );

        Map(WindowId.Information, "UIPrefabs/Windows/Information"
            , TabId.InformationTab
        );

        Map(WindowId.KingdomsList, "UIPrefabs/Windows/KingdomsList"
            , TabId.KingdomsListTab
        );

        // These three tab ids carry no Tab suffix, and TabId.AllianceStore shares its name with
        // WindowId.AllianceStore. They belong to different enums and different tables, so the keys
        // never clash.
        Map(WindowId.AllianceStore, "UIPrefabs/Windows/AllianceStore"
            , TabId.AllianceShop
            , TabId.AllianceShopHistory
            , TabId.AllianceStore
        );

        // Points at the same window prefab as News but lists ArchiveNewsTab instead of NewsTab, so
        // the two window ids differ only in their tab lists.
        Map(WindowId.ArchiveNews, "UIPrefabs/Windows/News"
            , TabId.ArchiveNewsTab
        );

        // Popup entries carry a path only. The type of the first argument selects the PopupId
        // overload of Map, so these calls fill the popup table and never the window or tab tables.
        Map(PopupId.ExitGamePopup, "UIPrefabs/Popups/ExitGamePopup");
        Map(PopupId.BuyCardPopup, "UIPrefabs/Popups/BuyCardPopUp");
        Map(PopupId.MoveCityRestrictionsPopUp, "UIPrefabs/Popups/MoveCityRestrictionsPopUp");
        Map(PopupId.YesNoDialogPopUp, "UIPrefabs/Popups/YesNoDialogPopUp");
        Map(PopupId.OkDialogPopUp, "UIPrefabs/Popups/OkDialogPopUp");
        Map(PopupId.KingdomMoveByCoordinatesPopUp, "UIPrefabs/Popups/KingdomMoveByCoordinatesPopUp");
        Map(PopupId.RemainEnergyPopUp, "UIPrefabs/Popups/RemainEnergyPopUp");
        Map(PopupId.MonsterInfoPopUp, "UIPrefabs/Popups/MonsterInfoPopUp");
        Map(PopupId.EmptyCellPopUp, "UIPrefabs/Popups/EmptyCellPopUp");
        Map(PopupId.MineCellPopUp, "UIPrefabs/Popups/MineCellPopUp");
        Map(PopupId.UserCityPopUp, "UIPrefabs/Popups/UserCityPopUp");
        Map(PopupId.MonsterPopUp, "UIPrefabs/Popups/MonsterPopUp");
        Map(PopupId.KillWoundedPopUp, "UIPrefabs/Popups/KillWoundedPopUp");
        Map(PopupId.MonsterCampPopUp, "UIPrefabs/Popups/MonsterCampPopUp");
        Map(PopupId.DailyChestPopUp, "UIPrefabs/Popups/DailyChestPopUp");
        Map(PopupId.MaintenanceChestPopUp, "UIPrefabs/Popups/MaintenanceChestPopUp");
        Map(PopupId.EventInfoPopup, "UIPrefabs/Popups/EventInfoPopup");
        Map(PopupId.DailyBonusPopUp, "UIPrefabs/Popups/DailyBonusPopUp");
        Map(PopupId.MarkerInfoPopUp, "UIPrefabs/Popups/MarkerInfoPopUp");
        Map(PopupId.GemInfoPopUp, "UIPrefabs/Popups/GemInfoPopUp");
        Map(PopupId.NotEnoughGemsPopup, "UIPrefabs/Popups/NotEnoughGemsPopup");
        Map(PopupId.NotEnoughMaterialsPopup, "UIPrefabs/Popups/NotEnoughMaterialsPopup");
        Map(PopupId.ToggleListSelectorPopup, "UIPrefabs/Popups/ToggleListSelectorPopup");
        Map(PopupId.UnitsProcessInfoPopUp, "UIPrefabs/Popups/UnitsProcessInfoPopUp");
        Map(PopupId.AllianceBannerEditorPopup, "UIPrefabs/Popups/AllianceBannerEditorPopup");
        Map(PopupId.AllianceLanguageSelectorPopup, "UIPrefabs/Popups/AllianceLanguageSelectorPopup");
        Map(PopupId.AllianceWriteWallMessagePopup, "UIPrefabs/Popups/AllianceWriteWallMessagePopup");
        Map(PopupId.AllianceChangeNamePopup, "UIPrefabs/Popups/AllianceChangeNamePopup");
        Map(PopupId.AllianceConfirmRejectRequestPopup, "UIPrefabs/Popups/AllianceConfirmRejectRequestPopup");
        Map(PopupId.AllianceChangeMemberRankPopup, "UIPrefabs/Popups/AllianceHallChangeMemberRankPopup");
        Map(PopupId.AllianceAdmissionPopup, "UIPrefabs/Popups/AllianceAdmissionPopup");
        Map(PopupId.AllianceChangeDescriptionPopup, "UIPrefabs/Popups/AllianceChangeDescriptionPopup");
        Map(PopupId.AllianceExpelMemberPopup, "UIPrefabs/Popups/AllianceExpelMemberPopup");
        Map(PopupId.UserMenuPopup, "UIPrefabs/Popups/UserMenuPopup");
        Map(PopupId.BlacklistUserMenuPopup, "UIPrefabs/Popups/BlacklistUserMenuPopup");
        Map(PopupId.BanUserPopup, "UIPrefabs/Popups/BanUserPopup");
        Map(PopupId.UserChangeNamePopup, "UIPrefabs/Popups/UserChangeNamePopup");
        Map(PopupId.HeroChangeNamePopup, "UIPrefabs/Popups/HeroChangeNamePopup");
        Map(PopupId.UserChangeAvatarPopup, "UIPrefabs/Popups/UserChangeAvatarPopup");
        Map(PopupId.CityChangeNamePopUp, "UIPrefabs/Popups/CityChangeNamePopUp");
        Map(PopupId.AllianceTransferPowerPopup, "UIPrefabs/Popups/AllianceTransferPowerPopup");
        Map(PopupId.ResearchInProcessPopup, "UIPrefabs/Popups/ResearchInProcessPopup");
        Map(PopupId.UpgradingInProcessPopup, "UIPrefabs/Popups/UpgradingInProcessPopup");
        Map(PopupId.GoToCoordinatesConfirmPopup, "UIPrefabs/Popups/GoToCoordinatesConfirmPopup");
        Map(PopupId.SocialLinkConflictPopup, "UIPrefabs/Popups/SocialLinkConflictPopup");
        Map(PopupId.OnslaughtBeginPopup, "UIPrefabs/Popups/OnslaughtBeginPopup");
        Map(PopupId.CantOnslaughtPopup, "UIPrefabs/Popups/CantOnslaughtPopup");
        Map(PopupId.ApplyBoosterConfirmPopup, "UIPrefabs/Popups/ApplyBoosterConfirmPopup");
        Map(PopupId.RecallMarchPopup, "UIPrefabs/Popups/RecallMarchPopup");
        Map(PopupId.DestroyBuildingPopup, "UIPrefabs/Popups/DestroyBuildingPopup");
        Map(PopupId.GameLanguageSelectorPopup, "UIPrefabs/Popups/GameLanguageSelectorPopup");
        Map(PopupId.HelpPopup, "UIPrefabs/Popups/HelpPopup");
        Map(PopupId.AskQuestionPopup, "UIPrefabs/Popups/AskQuestionPopup");
        Map(PopupId.GemExtractPopup, "UIPrefabs/Popups/GemExtractPopup");
        Map(PopupId.AllianceHallPopUp, "UIPrefabs/Popups/AllianceHallPopUp");
        Map(PopupId.AllianceMessageToMembers, "UIPrefabs/Popups/AllianceWriteMessageToMembersPopup");
        Map(PopupId.NpcOrcsPopup, "UIPrefabs/Popups/NpcOrcsPopup");
        Map(PopupId.NpcVillagePopup, "UIPrefabs/Popups/NpcVillagePopup");
        Map(PopupId.NpcCitadelPopup, "UIPrefabs/Popups/NpcCitadelPopup");
        Map(PopupId.RuinsPopUp, "UIPrefabs/Popups/RuinsPopUp");
        // As elsewhere, the path need not echo the id: SatelliteCity loads SatellitePopUp.
        Map(PopupId.SatelliteCity, "UIPrefabs/Popups/SatellitePopUp");
        Map(PopupId.FreeShieldPopup, "UIPrefabs/Popups/FreeShieldPopup");
        Map(PopupId.ChatLanguageSelectorPopup, "UIPrefabs/Popups/ChatLanguageSelectorPopup");
        Map(PopupId.CounselorTasksPopup, "UIPrefabs/Popups/CounselorTasksPopup");
        Map(PopupId.Survey, "UIPrefabs/Popups/SurveyPopUp");
        Map(PopupId.NotEnoughGoldPopup, "UIPrefabs/Popups/NotEnoughGoldPopup");
        Map(PopupId.ChatActionsPopup, "UIPrefabs/Popups/ChatActionsPopup");
        Map(PopupId.ChatBanPopup, "UIPrefabs/Popups/ChatBanPopup");
        Map(PopupId.ChatUserReportPopup, "UIPrefabs/Popups/ChatUserReportPopup");
        Map(PopupId.ChatUserReportDetailPopup, "UIPrefabs/Popups/ChatUserReportDetailPopup");
        Map(PopupId.ChatRulesPopup, "UIPrefabs/Popups/ChatRulesPopup");
        Map(PopupId.ServerMaintenancePopup, "UIPrefabs/Popups/ServerMaintenancePopup");
        Map(PopupId.CustomPrizePopup, "UIPrefabs/Popups/CustomPrizePopup");
        Map(PopupId.KingdomInfoPopup, "UIPrefabs/Popups/KingdomInfoPopup");
        Map(PopupId.AllianceShopItemPopup, "UIPrefabs/Popups/AllianceShopItemPopup");
        // Ids the code opens under other names share the template of the popup they show; the
        // plain resource cell popup has its own.
        Map(PopupId.Ok, "UIPrefabs/Popups/OkDialogPopUp");
        Map(PopupId.StandardPopup, "UIPrefabs/Popups/OkDialogPopUp");
        Map(PopupId.AllianceBannerEditor, "UIPrefabs/Popups/AllianceBannerEditorPopup");
        Map(PopupId.MinePopUp, "UIPrefabs/Popups/MineCellPopUp");
        Map(PopupId.PlainPopUP, "UIPrefabs/Popups/PlainPopUP");

        // Tab entries start here, and window tab lists resolve to these paths. Tabs whose prefab
        // depends on the platform are not registered here but in the branch at the end.
        Map(TabId.AccountLinkingTab, "UIPrefabs/Tabs/Account/AccountLinkingTab");
        Map(TabId.AccountMenuTab, "UIPrefabs/Tabs/Account/AccountMenuTab");
        Map(TabId.SocialAccountsTab, "UIPrefabs/Tabs/Account/SocialAccountsTab");
        Map(TabId.PrivacyTab, "UIPrefabs/Tabs/Account/PrivacyTab");
        Map(TabId.AccountRestoringTab, "UIPrefabs/Tabs/Account/AccountRestoringTab");
        Map(TabId.Alliance_ClansmensBattlesTab, "UIPrefabs/Tabs/Alliance/Alliance_ClansmensBattlesTab");
        Map(TabId.Alliance_CreateTab, "UIPrefabs/Tabs/Alliance/Alliance_CreateTab");
        Map(TabId.Alliance_HelpMeUpgradeTab, "UIPrefabs/Tabs/Alliance/Alliance_HelpMeUpgradeTab");
        Map(TabId.Alliance_HelpUpgradeTab, "UIPrefabs/Tabs/Alliance/Alliance_HelpUpgradeTab");
        Map(TabId.Alliance_InfoTab, "UIPrefabs/Tabs/Alliance/Alliance_InfoTab");
        Map(TabId.Alliance_InvitationTab, "UIPrefabs/Tabs/Alliance/Alliance_InvitationTab");
        Map(TabId.Alliance_ListTab, "UIPrefabs/Tabs/Alliance/Alliance_ListTab");
        Map(TabId.Alliance_ManagementTab, "UIPrefabs/Tabs/Alliance/Alliance_ManagementTab");
        Map(TabId.Alliance_MembershipTab, "UIPrefabs/Tabs/Alliance/Alliance_MembershipTab");
        Map(TabId.Alliance_MembersRankingTab, "UIPrefabs/Tabs/Alliance/Alliance_MembersRankingTab");
        Map(TabId.Alliance_MessageWallTab, "UIPrefabs/Tabs/Alliance/Alliance_MessageWallTab");
        Map(TabId.Alliance_MyAllianceTab, "UIPrefabs/Tabs/Alliance/Alliance_MyAllianceTab");
        Map(TabId.Alliance_RequestsTab, "UIPrefabs/Tabs/Alliance/Alliance_RequestsTab");
        Map(TabId.Alliance_StatisticTab, "UIPrefabs/Tabs/Alliance/Alliance_StatisticTab");
        Map(TabId.Alliance_TransferPowerTab, "UIPrefabs/Tabs/Alliance/Alliance_TransferPowerTab");
        Map(TabId.BarracksTroopsTab, "UIPrefabs/Tabs/Barracks/BarracksTroopsTab");
        Map(TabId.BankOffersTab, "UIPrefabs/Tabs/Bank/BankOffersTab");
        Map(TabId.BundleDetailTab, "UIPrefabs/Tabs/BundleDetail/BundleDetailTab");
        Map(TabId.BarracksTrainingTab, "UIPrefabs/Tabs/Barracks/BarracksTrainingTab");
        Map(TabId.BlacklistTab, "UIPrefabs/Tabs/BlackList/BlacklistTab");
        Map(TabId.BoostShopCategoriesTab, "UIPrefabs/Tabs/BoostersShopCategories/BoostShopCategoriesTab");
        Map(TabId.ChangeNameAndUserPicTab, "UIPrefabs/Tabs/ChangeNameAndUserPic/ChangeNameAndUserPicTab");
        Map(TabId.ChatClanTab, "UIPrefabs/Tabs/Chat/ChatClanTab");
        Map(TabId.ChatCommonTab, "UIPrefabs/Tabs/Chat/ChatCommonTab");
        Map(TabId.ChatLocalizedTab, "UIPrefabs/Tabs/Chat/ChatLocalizedTab");
        // ChatPrivateTab lives in a ChatPrivate folder, unlike the other chat tabs, and serves
        // both PlayerInfo and PrivateChat.
        Map(TabId.ChatPrivateTab, "UIPrefabs/Tabs/ChatPrivate/ChatPrivateTab");
        Map(TabId.ChooseArmyTab, "UIPrefabs/Tabs/ChooseArmy/ChooseArmyTab");
        Map(TabId.CitadelProfileTab, "UIPrefabs/Tabs/Citadel/CitadelProfileTab");
        Map(TabId.CitadelStaticticsTab, "UIPrefabs/Tabs/Citadel/CitadelStaticticsTab");
        Map(TabId.CitadelStatInfoTab, "UIPrefabs/Tabs/CitadelStatInfo/CitadelStatInfoTab");
        Map(TabId.CombatUnitInfoTab, "UIPrefabs/Tabs/CombatUnit/CombatUnitInfoTab");
        Map(TabId.CombatUnitSkinTab, "UIPrefabs/Tabs/CombatUnit/CombatUnitSkinTab");
        Map(TabId.ConstructionTab, "UIPrefabs/Tabs/Construction/ConstructionTab");
        Map(TabId.DailyQuests_AllianceTab, "UIPrefabs/Tabs/DailyQuests/DailyQuests_AllianceTab");
        Map(TabId.DailyQuests_PersonalTab, "UIPrefabs/Tabs/DailyQuests/DailyQuests_PersonalTab");
        Map(TabId.DailyQuests_PremiumTab, "UIPrefabs/Tabs/DailyQuests/DailyQuests_PremiumTab");
        Map(TabId.DebugSettingsTab, "UIPrefabs/Tabs/DebugSettings/DebugSettingsTab");
        Map(TabId.EquipmentItemsTab, "UIPrefabs/Tabs/EquipmentItems/EquipmentItemsTab");
        Map(TabId.EventsInfoTab, "UIPrefabs/Tabs/EventInfo/EventsInfoTab");
        Map(TabId.EventsRankingTab, "UIPrefabs/Tabs/EventInfo/EventsRankingTab");
        Map(TabId.EventsTab, "UIPrefabs/Tabs/Events/EventsTab");
        // Forge_SetsTab is registered here for both platforms, while the other Forge tabs get
        // platform-specific paths in the branch; both Forge window entries list it last.
        Map(TabId.Forge_SetsTab, "UIPrefabs/Tabs/Forge/Forge_SetsTab");
        Map(TabId.GarrisonReadyToJointAttakTab, "UIPrefabs/Tabs/Garrison/GarrisonReadyToJointAttakTab");
        Map(TabId.GarrisonReinforcementsTab, "UIPrefabs/Tabs/Garrison/GarrisonReinforcementsTab");
        // The narrow general info tab, listed by many windows on every platform.
        Map(TabId.GeneralInfoTab, "UIPrefabs/Tabs/GeneralInfoTab");
        // GeneralInfoWideTab loads GeneralInfoWindowsTab. It is registered for every platform, but
        // only the PC entries for Academy, Forge, BarracksWide and HeroHouseWide list it.
        Map(TabId.GeneralInfoWideTab, "UIPrefabs/Tabs/GeneralInfoWindowsTab");
        Map(TabId.HeroBonusesTab, "UIPrefabs/Tabs/HeroBonuses/HeroBonusesTab");
        Map(TabId.HeroChangeSkinTab, "UIPrefabs/Tabs/HeroChangeSkin/HeroChangeSkinTab");
        Map(TabId.HeroDollTab, "UIPrefabs/Tabs/HeroHouse/HeroDollTab");
        Map(TabId.HeroInvaderSkillsTreeTab, "UIPrefabs/Tabs/HeroSkillsTree/HeroInvaderSkillsTreeTab");
        Map(TabId.HeroMainSkillsTreeTab, "UIPrefabs/Tabs/HeroSkillsTree/HeroMainSkillsTreeTab");
        Map(TabId.HeroSkillUpgradeTab, "UIPrefabs/Tabs/HeroSkillsUpgrade/HeroSkillUpgradeTab");
        Map(TabId.HelpTab, "UIPrefabs/Tabs/Help/HelpTab");
        Map(TabId.HelpInfoTab, "UIPrefabs/Tabs/Help/HelpinfoTab");
        Map(TabId.HospitalHealingTab, "UIPrefabs/Tabs/Hospital/HospitalHealingTab");
        Map(TabId.HospitalResurrectionTab, "UIPrefabs/Tabs/Hospital/HospitalResurrectionTab");
        Map(TabId.IncomingAttackListTab, "UIPrefabs/Tabs/IncommingAttackList/IncomingAttackListTab");
        Map(TabId.ItemsInventoryTab, "UIPrefabs/Tabs/ItemsStore/HeroStoreInventoryTab");
        Map(TabId.ItemsStoreTab, "UIPrefabs/Tabs/ItemsStore/ItemsStoreTab");
        Map(TabId.JointAttackInfoTab, "UIPrefabs/Tabs/JointAttackInfo/JointAttackInfoTab");
        Map(TabId.MarchInfoTab, "UIPrefabs/Tabs/MarchInfo/MarchInfoTab");
        Map(TabId.MarkersTab, "UIPrefabs/Tabs/Markers/MarkersTab");
        Map(TabId.MarketAidTab, "UIPrefabs/Tabs/Market/MarketAidTab");
        Map(TabId.MarketResourcesHelpTab, "UIPrefabs/Tabs/MarketResourcesHelp/MarketResourcesHelpTab");
        Map(TabId.MenagerieTrainingTab, "UIPrefabs/Tabs/Menagerie/MenagerieTrainingTab");
        Map(TabId.MenagerieTroopsTab, "UIPrefabs/Tabs/Menagerie/MenagerieTroopsTab");
        Map(TabId.MenuTab, "UIPrefabs/Tabs/Menu/MenuTab");
        Map(TabId.NewsTab, "UIPrefabs/Tabs/News/NewsTab");
        Map(TabId.PersonalReportInfoTab, "UIPrefabs/Tabs/PersonalReportInfo/PersonalReportInfoTab");
        Map(TabId.PlayerInfoTab, "UIPrefabs/Tabs/PlayerInfo/PlayerInfoTab");
        Map(TabId.PurchaseShopItemsTab, "UIPrefabs/Tabs/PurchaseShopItems/PurchaseShopItemsTab");
        Map(TabId.QuestInfoTab, "UIPrefabs/Tabs/QuestInfo/QuestInfoTab");
        Map(TabId.QuestsTab, "UIPrefabs/Tabs/Quests/QuestsTab");
        Map(TabId.RankingAlliancesTab, "UIPrefabs/Tabs/Ranking/RankingAlliancesTab");
        Map(TabId.RankingKingdomUsersTab, "UIPrefabs/Tabs/Ranking/RankingKingdomUsersTab");
        Map(TabId.RankingAllKingdomsUsersTab, "UIPrefabs/Tabs/Ranking/RankingAllKingdomsUsersTab");
        Map(TabId.ReinforcementDetailTab, "UIPrefabs/Tabs/ReinforcementDetail/ReinforcementDetailTab");
        Map(TabId.ReportInfoTab, "UIPrefabs/Tabs/ReportInfo/ReportInfoTab");
        Map(TabId.ResearchTreeTab, "UIPrefabs/Tabs/ResearchTree/ResearchTreeTab");
        Map(TabId.SettingsTab, "UIPrefabs/Tabs/Settings/SettingsTab");
        // PushSettingsTab shares the Settings folder with SettingsTab but belongs to its own
        // window, PushSettings.
        Map(TabId.PushSettingsTab, "UIPrefabs/Tabs/Settings/PushSettingsTab");
        Map(TabId.ShrineOfWarJointAttacksTab, "UIPrefabs/Tabs/ShrineOfWar/ShrineOfWarJointAttacksTab");
        Map(TabId.StaffGarrisonTab, "UIPrefabs/Tabs/Staff/StaffGarrisonTab");
        Map(TabId.StaffMarchesTab, "UIPrefabs/Tabs/Staff/StaffMarchesTab");
        Map(TabId.StaffTroopsInfoTab, "UIPrefabs/Tabs/Staff/StaffTroopsInfoTab");
        Map(TabId.SystemReportInfoTab, "UIPrefabs/Tabs/SystemReportInfo/SystemReportInfoTab");
        Map(TabId.VipStatusBonusesTab, "UIPrefabs/Tabs/VipStatusBonuses/VipStatusBonusesTab");
        Map(TabId.VipStatusTab, "UIPrefabs/Tabs/VipStatusInfo/VipStatusTab");
        Map(TabId.WatchtowerNavigatorTab, "UIPrefabs/Tabs/WatchTower/WatchtowerNavigatorTab");
        Map(TabId.DailyBonusTab, "UIPrefabs/Tabs/DailyBonus/DailyBonusTab");
        Map(TabId.AllianceHallListTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallListTab");
        Map(TabId.AllianceHallInfoTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallInfoTab");
        Map(TabId.AllianceHallResourcesTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallResourcesTab");
        Map(TabId.AllianceHallReinforcementTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallReinforcementTab");
        Map(TabId.AllianceHallResourcesAidTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallResourcesAidTab");
        Map(TabId.AllianceHallResourcesHelpTab, "UIPrefabs/Tabs/AllianceHalls/AllianceHallResourcesHelpTab");
        // BoostsShopTab sits in the BoostersShopCategories folder next to BoostShopCategoriesTab,
        // though the two belong to different windows.
        Map(TabId.BoostsShopTab, "UIPrefabs/Tabs/BoostersShopCategories/BoostsShopTab");
        Map(TabId.StaffUnionTab, "UIPrefabs/Tabs/Troops/StaffUnionTab");
        Map(TabId.BarracksUnionTab, "UIPrefabs/Tabs/Troops/BarracksUnionTab");
        Map(TabId.HospitalUnionTab, "UIPrefabs/Tabs/Troops/HospitalUnionTab");
        Map(TabId.QuestsUnionTab, "UIPrefabs/Tabs/QuestsUnion/QuestsUnionTab");
        Map(TabId.SatellitesTab, "UIPrefabs/Tabs/Satellites/SatellitesTab");
        Map(TabId.CampaignActTab, "UIPrefabs/Tabs/Campaign/CampaignActTab");
        // CampaignChapterTab is the only tab of CampaignChapterSelect and has its own prefab,
        // unlike Campaign_Map just below.
        Map(TabId.CampaignChapterTab, "UIPrefabs/Tabs/Campaign/CampaignChapterTab");
        // The chapter map is the act tab, opened with the chapter index.
        Map(TabId.Campaign_Map, "UIPrefabs/Tabs/Campaign/CampaignActTab");
        Map(TabId.MiniMapTab, "UIPrefabs/Tabs/MiniMap/MiniMapTab");
        Map(TabId.GachaChestTab, "UIPrefabs/Tabs/GachaChest/GachaChestTab");
        Map(TabId.ChatModerationTab, "UIPrefabs/Tabs/Chat/ChatModerationTab");
        Map(TabId.InformationTab, "UIPrefabs/Tabs/InformationTab");
        // EquipmentItemInfoWideTab is registered for both platforms, but only the PC entry for
        // EquipmentItemInfoWide lists it; the non-PC entry lists EquipmentItemInfoTab.
        Map(TabId.EquipmentItemInfoWideTab, "UIPrefabs/Tabs/EquipmentItemInfo/EquipmentItemInfoWindowsTab");
        Map(TabId.EquipmentItemInfoTab, "UIPrefabs/Tabs/EquipmentItemInfo/EquipmentItemInfoTab");
        // HeroSkillsUnionTab is registered for both platforms, while the window that lists it,
        // HeroSkillsUnion, is registered only in the PC branch.
        Map(TabId.HeroSkillsUnionTab, "UIPrefabs/Tabs/HeroSkillsTree/HeroSkillsUnionTab");
        Map(TabId.MailBlacklistTab, "UIPrefabs/Tabs/Mail/MailBlacklistTab");
        Map(TabId.KingdomsListTab, "UIPrefabs/Tabs/Kingdom/KingdomsListTab");
        Map(TabId.AllianceStore, "UIPrefabs/Tabs/AllianceStore/AllianceStoreTab");
        Map(TabId.AllianceShop, "UIPrefabs/Tabs/AllianceStore/AllianceShopTab");
        Map(TabId.AllianceShopHistory, "UIPrefabs/Tabs/AllianceStore/AllianceShopHistoryTab");
        // The archive tab's prefab file is NewsArchiveTab, with the words of the id in reverse
        // order.
        Map(TabId.ArchiveNewsTab, "UIPrefabs/Tabs/News/NewsArchiveTab");

        // Game.IsPCVersion is read once, during construction, so a later change to it does not
        // reach this instance. Both arms register many of the same ids with different prefabs,
        // which lets entries above list an id such as ReportsTab regardless of which arm fills it.
        if (Game.IsPCVersion)
        {
            // On PC the Academy lists the wide general info tab first; the non-PC arm puts
            // GeneralInfoTab in that position.
            Map(WindowId.Academy, "UIPrefabs/Windows/Academy"
                , TabId.GeneralInfoWideTab
                , TabId.ResearchCategoriesTab
            );

            // ResearchCategoriesTab gets its path in the same arm as the window that lists it, so
            // each platform has its own research categories prefab.
            Map(TabId.ResearchCategoriesTab, "UIPrefabs/Tabs/Academy/ResearchCategoriesWindowsTab");
             
            // On PC this window loads the GeneralInformationWide prefab and lists
            // BuildingsGeneralInfoTab, a tab id registered only in this arm.
            Map(WindowId.GeneralResourceInformation, "UIPrefabs/Windows/GeneralInformationWide"
                , TabId.BuildingsGeneralInfoTab
            );

            Map(TabId.BuildingsGeneralInfoTab, "UIPrefabs/Tabs/Building_GeneralInfoWindowsTab");

            // Uses the same five tab ids as the non-PC Forge except the first, which here is the
            // wide general info tab; Forge_SetsTab keeps its shared path from the tab section.
            Map(WindowId.Forge, "UIPrefabs/Windows/Forge"
                , TabId.GeneralInfoWideTab
                , TabId.Forge_MaterialsTab
                , TabId.Forge_EquipmentTab
                , TabId.Forge_StockTab
                , TabId.Forge_SetsTab
            );

            // The CraftEquipmentItem window is registered for both platforms above; only its tab
            // path depends on the platform.
            Map(TabId.CraftEquipmentItemTab, "UIPrefabs/Tabs/CraftEquipmentItem/CraftEquipmentItemWindowsTab");

            Map(TabId.Forge_EquipmentTab, "UIPrefabs/Tabs/Forge/Forge_EquipmentWindowsTab");
            Map(TabId.Forge_MaterialsTab, "UIPrefabs/Tabs/Forge/Forge_MaterialsWindowsTab");
            Map(TabId.Forge_StockTab, "UIPrefabs/Tabs/Forge/Forge_StockWindowsTab");

            // On PC, PrivateChatsTab, ReportsTab and SystemReportsTab switch to their WindowsTab
            // prefabs.
            Map(TabId.PrivateChatsTab, "UIPrefabs/Tabs/Mail/PrivateChatsWindowsTab");
            Map(TabId.ReportsTab, "UIPrefabs/Tabs/Mail/ReportsWindowsTab");
            Map(TabId.SystemReportsTab, "UIPrefabs/Tabs/Mail/SystemReportsWindowsTab");

            // The PC Workshop starts with Workshop_GeneralInfoTab, registered just below, instead
            // of the shared GeneralInfoTab that the other arm uses.
            Map(WindowId.Workshop, "UIPrefabs/Windows/Workshop"
                , TabId.Workshop_GeneralInfoTab
                , TabId.Workshop_FuseGemsTab
                , TabId.Workshop_InlayTab
                , TabId.Workshop_CacheTab
            );

            Map(TabId.Workshop_GeneralInfoTab, "UIPrefabs/Tabs/Workshop/Workshop_GeneralInfoWindowsTab");
            Map(TabId.Workshop_CacheTab, "UIPrefabs/Tabs/Workshop/Workshop_CacheWindowsTab");
            Map(TabId.Workshop_FuseGemsTab, "UIPrefabs/Tabs/Workshop/Workshop_FuseGemsWindowsTab");
            Map(TabId.Workshop_InlayTab, "UIPrefabs/Tabs/Workshop/Workshop_InlayWindowsTab");

            // On PC the wide item info window lists the wide tab; both arms load the same
            // EquipmentItemInfoWide window prefab.
            Map(WindowId.EquipmentItemInfoWide, "UIPrefabs/Windows/EquipmentItemInfoWide"
                , TabId.EquipmentItemInfoWideTab
            );

            // On PC, BarracksWide reuses the Barracks window prefab path but lists only the wide
            // general info and wide troops tabs, with no training tab.
            Map(WindowId.BarracksWide, "UIPrefabs/Windows/Barracks"
                , TabId.GeneralInfoWideTab
                , TabId.BarracksTroopsWideTab
            );

            // BarracksTroopsWideTab gets a WindowsTab prefab here and the narrow BarracksTroopsTab
            // prefab in the other arm.
            Map(TabId.BarracksTroopsWideTab, "UIPrefabs/Tabs/Barracks/BarracksTroopsWindowsTab");

            // On PC, HeroHouseWide has its own window prefab and pairs the wide general info tab
            // with HeroDollWideTab, which is registered only in this arm.
            Map(WindowId.HeroHouseWide, "UIPrefabs/Windows/HeroHouseWide"
                , TabId.GeneralInfoWideTab,
                 TabId.HeroDollWideTab
            );

            Map(TabId.HeroDollWideTab, "UIPrefabs/Tabs/HeroHouse/HeroDollWindowsTab");

            // HeroSkillsUnion loads the same window prefab as HeroSkills but lists the single
            // union tab instead of the two skill tree tabs.
            Map(WindowId.HeroSkillsUnion, "UIPrefabs/Windows/HeroSkills"
                , TabId.HeroSkillsUnionTab
            );


            // MailContacts and Mail list these contact tabs; on PC they switch to WindowsTab
            // prefabs.
            Map(TabId.MailContactsTab, "UIPrefabs/Tabs/Mail/MailContactsWindowsTab");
            Map(TabId.MailFavoritesTab, "UIPrefabs/Tabs/Mail/MailFavoritesWindowsTab");
            Map(TabId.MailConversationsTab, "UIPrefabs/Tabs/Mail/MailConversationsWindowsTab");

            // Monster and MonsterTab are registered only in this arm, so on other platforms
            // neither table has an entry for them.
            Map(WindowId.Monster, "UIPrefabs/Windows/Monster"
                , TabId.MonsterTab
            );

            Map(TabId.MonsterTab, "UIPrefabs/Tabs/Monster/MonsterTab");
        }
        else
        {
            // The non-PC Academy lists the shared narrow GeneralInfoTab, and ResearchCategoriesTab
            // is mapped just below to its non-Windows prefab.
            Map(WindowId.Academy, "UIPrefabs/Windows/Academy"
                , TabId.GeneralInfoTab
                , TabId.ResearchCategoriesTab
            );

            Map(TabId.ResearchCategoriesTab, "UIPrefabs/Tabs/Academy/ResearchCategoriesTab");

            // Outside PC this window reuses the GeneralInformation prefab and its GeneralInfoTab,
            // the same pair registered for WindowId.GeneralInformation.
            Map(WindowId.GeneralResourceInformation, "UIPrefabs/Windows/GeneralInformation"
                , TabId.GeneralInfoTab
            );

            // Uses the same tab ids as the PC Forge except the first, which here is the narrow
            // GeneralInfoTab.
            Map(WindowId.Forge, "UIPrefabs/Windows/Forge"
                , TabId.GeneralInfoTab
                , TabId.Forge_MaterialsTab
                , TabId.Forge_EquipmentTab
                , TabId.Forge_StockTab
                , TabId.Forge_SetsTab
            );
            Map(TabId.CraftEquipmentItemTab, "UIPrefabs/Tabs/CraftEquipmentItem/CraftEquipmentItemTab");

            Map(TabId.Forge_EquipmentTab, "UIPrefabs/Tabs/Forge/Forge_EquipmentTab");
            Map(TabId.Forge_MaterialsTab, "UIPrefabs/Tabs/Forge/Forge_MaterialsTab");
            Map(TabId.Forge_StockTab, "UIPrefabs/Tabs/Forge/Forge_StockTab");

            Map(TabId.PrivateChatsTab, "UIPrefabs/Tabs/Mail/PrivateChatsTab");
            Map(TabId.ReportsTab, "UIPrefabs/Tabs/Mail/ReportsTab");
            Map(TabId.SystemReportsTab, "UIPrefabs/Tabs/Mail/SystemReportsTab");

            // The non-PC Workshop lists GeneralInfoTab first; Workshop_GeneralInfoTab is never
            // registered in this arm.
            Map(WindowId.Workshop, "UIPrefabs/Windows/Workshop"
                , TabId.GeneralInfoTab
                , TabId.Workshop_FuseGemsTab
                , TabId.Workshop_InlayTab
                , TabId.Workshop_CacheTab
            );

            Map(TabId.Workshop_CacheTab, "UIPrefabs/Tabs/Workshop/Workshop_CacheTab");
            Map(TabId.Workshop_FuseGemsTab, "UIPrefabs/Tabs/Workshop/Workshop_FuseGemsTab");
            Map(TabId.Workshop_InlayTab, "UIPrefabs/Tabs/Workshop/Workshop_InlayTab");

            // Outside PC the wide item info window lists the narrow EquipmentItemInfoTab, even
            // though EquipmentItemInfoWideTab still has a path from the shared section.
            Map(WindowId.EquipmentItemInfoWide, "UIPrefabs/Windows/EquipmentItemInfoWide"
                , TabId.EquipmentItemInfoTab
            );

            // Outside PC, BarracksWide matches Barracks exactly: the same prefab path and the same
            // three tabs in the same order.
            Map(WindowId.BarracksWide, "UIPrefabs/Windows/Barracks"
               , TabId.GeneralInfoTab
               , TabId.BarracksTroopsTab
               , TabId.BarracksTrainingTab
           );

            // Maps BarracksTroopsWideTab to the narrow troops prefab, the same path as
            // BarracksTroopsTab.
            Map(TabId.BarracksTroopsWideTab, "UIPrefabs/Tabs/Barracks/BarracksTroopsTab");

            // Outside PC, HeroHouseWide loads the HeroHouse prefab with the same two tabs as
            // HeroHouse.
            Map(WindowId.HeroHouseWide, "UIPrefabs/Windows/HeroHouse"
                , TabId.GeneralInfoTab,
               TabId.HeroDollTab
           );

            // The narrow mail contact tab prefabs, matching the WindowsTab versions registered in
            // the PC arm.
            Map(TabId.MailContactsTab, "UIPrefabs/Tabs/Mail/MailContactsTab");
            Map(TabId.MailFavoritesTab, "UIPrefabs/Tabs/Mail/MailFavoritesTab");
            Map(TabId.MailConversationsTab, "UIPrefabs/Tabs/Mail/MailConversationsTab");
        }
    }

    /// <summary>
    /// Returns the table itself, not a copy, so any change a caller makes is seen by every other
    /// holder of this instance.
    /// </summary>
    public Dictionary<WindowId, WindowIdMap> WindowsIdMap
    {
        get { return _windowsIdMap; }
    }

    /// <summary>
    /// Returns the live popup table, the same object the constructor filled.
    /// </summary>
    public Dictionary<PopupId, PrefabPathMap> PopupsIdMap
    {
        get { return _popupsIdMap; }
    }

    /// <summary>
    /// Returns the live tab table that window tab ids are resolved against.
    /// </summary>
    public Dictionary<TabId, PrefabPathMap> TabsIdMap
    {
        get { return _tabsIdMap; }
    }

    /// <summary>
    /// Stores a new WindowIdMap under the window id passed as tabId. Assigning through the indexer
    /// replaces an existing entry instead of throwing, so mapping an id twice keeps the last call.
    /// When no tabs are listed, the params array is empty, not null.
    /// </summary>
    private void Map(WindowId tabId, string path, params TabId[] tabs)
    {
        _windowsIdMap[tabId] = new WindowIdMap(path, tabs);
    }

    /// <summary>
    /// Indexer assignment here too, so the last path mapped for a popup id wins.
    /// </summary>
    private void Map(PopupId popupId, string path)
    {
        _popupsIdMap[popupId] = new PrefabPathMap(path);
    }

    /// <summary>
    /// Tab ids follow the same replace-on-repeat rule; a tab's path is stored here once, however
    /// many windows list it.
    /// </summary>
    private void Map(TabId tabId, string path)
    {
        _tabsIdMap[tabId] = new PrefabPathMap(path);
    }
}
