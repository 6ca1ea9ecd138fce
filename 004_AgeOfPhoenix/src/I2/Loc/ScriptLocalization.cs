/*
 * Exposes localized strings from the I2 localization library's LocalizationManager as static,
 * read-only properties, so game code can write ScriptLocalization.Alliance instead of passing a
 * term key by hand. Four Get overloads each call LocalizationManager.GetTermTranslation directly,
 * and the shorter ones fill the remaining arguments with fixed defaults. Every property getter
 * calls the one-argument Get with a string literal key. The right-to-left flag therefore comes
 * from LocalizationManager.IsRight2Left, and because nothing is cached, each read performs a fresh
 * lookup. The class declares no fields, so any shared state is whatever LocalizationManager keeps.
 */
namespace I2.Loc
{
    using System;
    using UnityEngine;

    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Every property below, and most callers, use this overload. It forwards
        /// LocalizationManager.IsRight2Left as the fix flag, 0 as the line-length limit and false
        /// for ignoreNumbers, so the caller controls only the term key. IsRight2Left is read at
        /// each call, so the same key can be requested with the fix flag on at one moment and off
        /// at another, depending on LocalizationManager's state when the call runs.
        /// </summary>
        public static string Get(string Term)
        {
            // The arguments are positional: Term, the RTL fix flag, maxLineLengthForRTL and
            // ignoreNumbers. Each longer overload replaces one more of these defaults with a
            // caller value, starting from the left.
            return LocalizationManager.GetTermTranslation(Term, LocalizationManager.IsRight2Left, 0, false);
        }

        /// <summary>
        /// Lets the caller choose the RTL fix instead of taking IsRight2Left. For example, passing
        /// false asks for no fix even while IsRight2Left is true. The line-length and ignoreNumbers
        /// arguments stay at 0 and false, matching the one-argument overload.
        /// </summary>
        public static string Get(string Term, bool FixForRTL)
        {
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, 0, false);
        }

        /// <summary>
        /// Adds a caller-chosen maxLineLengthForRTL while ignoreNumbers stays false. The value
        /// reaches GetTermTranslation unchanged with no range check here, so 0, negative or very
        /// large values all arrive as given. 0 is also what the two shorter overloads send.
        /// </summary>
        public static string Get(string Term, bool FixForRTL, int maxLineLengthForRTL)
        {
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL, false);
        }

        /// <summary>
        /// Passes every argument through untouched. None of the four overloads delegates to
        /// another; each calls GetTermTranslation itself. A change to a default value therefore has
        /// to be made in each overload that supplies it.
        /// </summary>
        public static string Get(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreNumbers)
        {
            // Returns whatever GetTermTranslation yields without inspecting it, so a null or
            // unknown Term gives the same outcome here as calling LocalizationManager directly.
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreNumbers);
        }

        /// <summary>
        /// This is the first of the read-only properties that each wrap one term. The string
        /// literal, not the property name, is what reaches Get. Renaming a property keeps its term,
        /// while editing the literal points it at a different one. In every property shown, the two
        /// are spelled identically.
        /// </summary>
        public static string AHBeforeEvent
        {
            get
            {
                return Get("AHBeforeEvent");
            }
        }

        /// <summary>
        /// No backing field exists, so each read of a getter like this one performs a new lookup. A
        /// string fetched before LocalizationManager changes language keeps its old text until the
        /// property is read again.
        /// </summary>
        public static string AHCurrentTax
        {
            get
            {
                return Get("AHCurrentTax");
            }
        }

        /// <summary>
        /// Properties are listed in ordinal character-code order of their keys, not in
        /// case-insensitive alphabetical order. Here 'E' (69) precedes 'N' (78) and 'R' (82), so
        /// AHEvent_Name comes before AHNotInAllianceDescription and AHResources_Tab. Placing new
        /// keys by character code keeps this order predictable.
        /// </summary>
        public static string AHEvent_Name
        {
            get
            {
                return Get("AHEvent_Name");
            }
        }

        public static string AHNotInAllianceDescription
        {
            get
            {
                return Get("AHNotInAllianceDescription");
            }
        }

        public static string AHResources_Tab
        {
            get
            {
                return Get("AHResources_Tab");
            }
        }

        /// <summary>
        /// This key starts a triple for the shields-down event: _Desc, _DescFull and _Name. _Desc
        /// sorts first because it is a prefix of _DescFull, and _DescFull precedes _Name because
        /// 'D' (68) is below 'N' (78). The shields-up triple that follows uses the same layout.
        /// </summary>
        public static string AHShieldsDownEvent_Desc
        {
            get
            {
                return Get("AHShieldsDownEvent_Desc");
            }
        }

        public static string AHShieldsDownEvent_DescFull
        {
            get
            {
                return Get("AHShieldsDownEvent_DescFull");
            }
        }

        public static string AHShieldsDownEvent_Name
        {
            get
            {
                return Get("AHShieldsDownEvent_Name");
            }
        }

        public static string AHShieldsUpEvent_Desc
        {
            get
            {
                return Get("AHShieldsUpEvent_Desc");
            }
        }

        /// <summary>
        /// This key shares its stem with AHShieldsUpEvent_Desc, but the two are separate literals.
        /// Reading this property calls Get only for the _DescFull key.
        /// </summary>
        public static string AHShieldsUpEvent_DescFull
        {
            get
            {
                return Get("AHShieldsUpEvent_DescFull");
            }
        }

        public static string AHShieldsUpEvent_Name
        {
            get
            {
                return Get("AHShieldsUpEvent_Name");
            }
        }

        /// <summary>
        /// Sits between the AH keys and AboutGame because ordinal comparison ranks '_' (95) above
        /// uppercase 'H' (72) and below lowercase 'b' (98). A case-insensitive sort would place it
        /// elsewhere.
        /// </summary>
        public static string A_FarmTutorialDeposit_ActionButtonText
        {
            get
            {
                return Get("A_FarmTutorialDeposit_ActionButtonText");
            }
        }

        public static string AboutGame
        {
            get
            {
                return Get("AboutGame");
            }
        }

        public static string Academy
        {
            get
            {
                return Get("Academy");
            }
        }

        /// <summary>
        /// Digits sort below the underscore, so Academy2_Desc ('2' is 50) comes ahead of
        /// Academy_Desc and Academy_Name ('_' is 95). Plain Academy precedes all three because it
        /// is their common prefix.
        /// </summary>
        public static string Academy2_Desc
        {
            get
            {
                return Get("Academy2_Desc");
            }
        }

        public static string Academy_Desc
        {
            get
            {
                return Get("Academy_Desc");
            }
        }

        public static string Academy_Name
        {
            get
            {
                return Get("Academy_Name");
            }
        }

        public static string AcceptInvite
        {
            get
            {
                return Get("AcceptInvite");
            }
        }

        public static string AcceptRequest
        {
            get
            {
                return Get("AcceptRequest");
            }
        }

        public static string Account
        {
            get
            {
                return Get("Account");
            }
        }

        /// <summary>
        /// Opens a run of eleven hint keys numbered 1 to 11. Ordinal order compares the suffix as
        /// text, not as a number, so the properties read 1, 10, 11, 2, 3 and so on up to 9.
        /// Properties cannot be indexed, so a caller that has a hint number can build the key
        /// string and pass it to Get instead.
        /// </summary>
        public static string AccountSyncHint_1
        {
            get
            {
                return Get("AccountSyncHint_1");
            }
        }

        /// <summary>
        /// Listed second although its number is ten, because textual order compares '1' then '0'. A
        /// twelfth hint would sort right after _11 and before _2.
        /// </summary>
        public static string AccountSyncHint_10
        {
            get
            {
                return Get("AccountSyncHint_10");
            }
        }

        public static string AccountSyncHint_11
        {
            get
            {
                return Get("AccountSyncHint_11");
            }
        }

        public static string AccountSyncHint_2
        {
            get
            {
                return Get("AccountSyncHint_2");
            }
        }

        public static string AccountSyncHint_3
        {
            get
            {
                return Get("AccountSyncHint_3");
            }
        }

        public static string AccountSyncHint_4
        {
            get
            {
                return Get("AccountSyncHint_4");
            }
        }

        public static string AccountSyncHint_5
        {
            get
            {
                return Get("AccountSyncHint_5");
            }
        }

        public static string AccountSyncHint_6
        {
            get
            {
                return Get("AccountSyncHint_6");
            }
        }

        public static string AccountSyncHint_7
        {
            get
            {
                return Get("AccountSyncHint_7");
            }
        }

        public static string AccountSyncHint_8
        {
            get
            {
                return Get("AccountSyncHint_8");
            }
        }

        /// <summary>
        /// Closes the numbered hints, since '9' (57) is the highest digit character in the run.
        /// </summary>
        public static string AccountSyncHint_9
        {
            get
            {
                return Get("AccountSyncHint_9");
            }
        }

        /// <summary>
        /// Falls after every AccountSyncHint key because at the third character, 'h' (104) outranks
        /// the 'c' (99) of Account.
        /// </summary>
        public static string Achievements
        {
            get
            {
                return Get("Achievements");
            }
        }

        public static string Action
        {
            get
            {
                return Get("Action");
            }
        }

        public static string Activate
        {
            get
            {
                return Get("Activate");
            }
        }

        /// <summary>
        /// Active is the shared prefix of the ActiveLadder keys and Active_Hint, so it sorts before
        /// them. Active_Hint comes after ActiveLadder and ActiveLandmarks because '_' (95) outranks
        /// 'L' (76).
        /// </summary>
        public static string Active
        {
            get
            {
                return Get("Active");
            }
        }

        /// <summary>
        /// Starts four ActiveLadder keys with _Category, _Desc, _Name and _Timer suffixes, in
        /// letter order of the suffix. Each key is fetched by its own call to Get.
        /// </summary>
        public static string ActiveLadder_Category
        {
            get
            {
                return Get("ActiveLadder_Category");
            }
        }

        public static string ActiveLadder_Desc
        {
            get
            {
                return Get("ActiveLadder_Desc");
            }
        }

        public static string ActiveLadder_Name
        {
            get
            {
                return Get("ActiveLadder_Name");
            }
        }

        public static string ActiveLadder_Timer
        {
            get
            {
                return Get("ActiveLadder_Timer");
            }
        }

        public static string ActiveLandmarks
        {
            get
            {
                return Get("ActiveLandmarks");
            }
        }

        public static string Active_Hint
        {
            get
            {
                return Get("Active_Hint");
            }
        }

        public static string Add
        {
            get
            {
                return Get("Add");
            }
        }

        public static string AddContact
        {
            get
            {
                return Get("AddContact");
            }
        }

        public static string AdmissionDescription_Hint
        {
            get
            {
                return Get("AdmissionDescription_Hint");
            }
        }

        public static string AdmissionToTheAlliance
        {
            get
            {
                return Get("AdmissionToTheAlliance");
            }
        }

        public static string AgainstInvaders_Name
        {
            get
            {
                return Get("AgainstInvaders_Name");
            }
        }

        /// <summary>
        /// AidRendered precedes AidRequested because, at the first character where they differ, 'n'
        /// (110) is below 'q' (113). AidRequestedRenderedRatio follows AidRequested as a longer key
        /// with the same prefix.
        /// </summary>
        public static string AidRendered
        {
            get
            {
                return Get("AidRendered");
            }
        }

        public static string AidRequested
        {
            get
            {
                return Get("AidRequested");
            }
        }

        public static string AidRequestedRenderedRatio
        {
            get
            {
                return Get("AidRequestedRenderedRatio");
            }
        }

        /// <summary>
        /// Keys that begin with 'Al' followed by an uppercase letter come before those that begin
        /// with 'Al_', 'Ali' or 'All'. Uppercase letters, here 'N' (78) and 'S' (83), have lower
        /// codes than '_' (95) and the lowercase letters.
        /// </summary>
        public static string AlNowYouAreMember
        {
            get
            {
                return Get("AlNowYouAreMember");
            }
        }

        /// <summary>
        /// Starts the AlStat_ statistic labels. The army subgroup has five keys: BeastTrained,
        /// Healed, TroopsKilled, TroopsLost and TroopsTrained. They sort so that Killed precedes
        /// Lost and Lost precedes Trained.
        /// </summary>
        public static string AlStat_ArmyBeastTrained
        {
            get
            {
                return Get("AlStat_ArmyBeastTrained");
            }
        }

        public static string AlStat_ArmyHealed
        {
            get
            {
                return Get("AlStat_ArmyHealed");
            }
        }

        public static string AlStat_ArmyTroopsKilled
        {
            get
            {
                return Get("AlStat_ArmyTroopsKilled");
            }
        }

        public static string AlStat_ArmyTroopsLost
        {
            get
            {
                return Get("AlStat_ArmyTroopsLost");
            }
        }

        public static string AlStat_ArmyTroopsTrained
        {
            get
            {
                return Get("AlStat_ArmyTroopsTrained");
            }
        }

        /// <summary>
        /// This is one of three help-related labels, alongside AlStat_ProvidedHelps and
        /// AlStat_RatioHelps further down. Ordinal order places each by its own first word, so the
        /// three are not adjacent.
        /// </summary>
        public static string AlStat_AskedHelps
        {
            get
            {
                return Get("AlStat_AskedHelps");
            }
        }

        /// <summary>
        /// Begins the first Failed, Success, Total triple. The same suffixes repeat for Defenses
        /// and for the Deposit, Joint and Spy forms of attacks and defenses, eight triples in all.
        /// Each triple runs Failed, Success, Total because 'F' &lt; 'S' &lt; 'T'.
        /// </summary>
        public static string AlStat_AttacksFailed
        {
            get
            {
                return Get("AlStat_AttacksFailed");
            }
        }

        public static string AlStat_AttacksSuccess
        {
            get
            {
                return Get("AlStat_AttacksSuccess");
            }
        }

        public static string AlStat_AttacksTotal
        {
            get
            {
                return Get("AlStat_AttacksTotal");
            }
        }

        public static string AlStat_DefensesFailed
        {
            get
            {
                return Get("AlStat_DefensesFailed");
            }
        }

        public static string AlStat_DefensesSuccess
        {
            get
            {
                return Get("AlStat_DefensesSuccess");
            }
        }

        public static string AlStat_DefensesTotal
        {
            get
            {
                return Get("AlStat_DefensesTotal");
            }
        }

        /// <summary>
        /// The Deposit keys follow the plain Defenses triple because 'Dep' outranks 'Def' at its
        /// third letter ('p' 112 against 'f' 102).
        /// </summary>
        public static string AlStat_DepositAttacksFailed
        {
            get
            {
                return Get("AlStat_DepositAttacksFailed");
            }
        }

        public static string AlStat_DepositAttacksSuccess
        {
            get
            {
                return Get("AlStat_DepositAttacksSuccess");
            }
        }

        public static string AlStat_DepositAttacksTotal
        {
            get
            {
                return Get("AlStat_DepositAttacksTotal");
            }
        }

        public static string AlStat_DepositDefensesFailed
        {
            get
            {
                return Get("AlStat_DepositDefensesFailed");
            }
        }

        public static string AlStat_DepositDefensesSuccess
        {
            get
            {
                return Get("AlStat_DepositDefensesSuccess");
            }
        }

        public static string AlStat_DepositDefensesTotal
        {
            get
            {
                return Get("AlStat_DepositDefensesTotal");
            }
        }

        /// <summary>
        /// This is one of five InConvoys keys: Food, Iron, Silver, Stone and Wood. They are not
        /// adjacent. Each sits at its resource name's ordinal position among the other AlStat_
        /// keys, so IronInConvoys lands just before JointAttackFailed and WoodInConvoys ends the
        /// group.
        /// </summary>
        public static string AlStat_FoodInConvoys
        {
            get
            {
                return Get("AlStat_FoodInConvoys");
            }
        }

        public static string AlStat_IronInConvoys
        {
            get
            {
                return Get("AlStat_IronInConvoys");
            }
        }

        /// <summary>
        /// The joint triples use JointAttack for attacks and JointDefenses for defenses. A caller
        /// passing keys to Get directly must use these literal spellings, because the property
        /// names only mirror them.
        /// </summary>
        public static string AlStat_JointAttackFailed
        {
            get
            {
                return Get("AlStat_JointAttackFailed");
            }
        }

        public static string AlStat_JointAttackSuccess
        {
            get
            {
                return Get("AlStat_JointAttackSuccess");
            }
        }

        public static string AlStat_JointAttackTotal
        {
            get
            {
                return Get("AlStat_JointAttackTotal");
            }
        }

        public static string AlStat_JointDefensesFailed
        {
            get
            {
                return Get("AlStat_JointDefensesFailed");
            }
        }

        public static string AlStat_JointDefensesSuccess
        {
            get
            {
                return Get("AlStat_JointDefensesSuccess");
            }
        }

        public static string AlStat_JointDefensesTotal
        {
            get
            {
                return Get("AlStat_JointDefensesTotal");
            }
        }

        public static string AlStat_MaxInfluence
        {
            get
            {
                return Get("AlStat_MaxInfluence");
            }
        }

        public static string AlStat_ProvidedHelps
        {
            get
            {
                return Get("AlStat_ProvidedHelps");
            }
        }

        public static string AlStat_RatioHelps
        {
            get
            {
                return Get("AlStat_RatioHelps");
            }
        }

        /// <summary>
        /// Starts six Reinforcement labels: BattlesLost, BattlesParticipatedIn, BattlesWon, Sent,
        /// TroopsKilled and TroopsLost. Battles sorts before Sent and Troops, and Lost,
        /// ParticipatedIn and Won follow the order of their first letters.
        /// </summary>
        public static string AlStat_ReinforcementBattlesLost
        {
            get
            {
                return Get("AlStat_ReinforcementBattlesLost");
            }
        }

        public static string AlStat_ReinforcementBattlesParticipatedIn
        {
            get
            {
                return Get("AlStat_ReinforcementBattlesParticipatedIn");
            }
        }

        public static string AlStat_ReinforcementBattlesWon
        {
            get
            {
                return Get("AlStat_ReinforcementBattlesWon");
            }
        }

        public static string AlStat_ReinforcementSent
        {
            get
            {
                return Get("AlStat_ReinforcementSent");
            }
        }

        public static string AlStat_ReinforcementTroopsKilled
        {
            get
            {
                return Get("AlStat_ReinforcementTroopsKilled");
            }
        }

        public static string AlStat_ReinforcementTroopsLost
        {
            get
            {
                return Get("AlStat_ReinforcementTroopsLost");
            }
        }

        public static string AlStat_SilverInConvoys
        {
            get
            {
                return Get("AlStat_SilverInConvoys");
            }
        }

        /// <summary>
        /// The Spy triples sit between SilverInConvoys and StoneInConvoys. 'Si' precedes 'Sp', and
        /// 'p' (112) is below 't' (116).
        /// </summary>
        public static string AlStat_SpyAttacksFailed
        {
            get
            {
                return Get("AlStat_SpyAttacksFailed");
            }
        }

        public static string AlStat_SpyAttacksSuccess
        {
            get
            {
                return Get("AlStat_SpyAttacksSuccess");
            }
        }

        public static string AlStat_SpyAttacksTotal
        {
            get
            {
                return Get("AlStat_SpyAttacksTotal");
            }
        }

        public static string AlStat_SpyDefensesFailed
        {
            get
            {
                return Get("AlStat_SpyDefensesFailed");
            }
        }

        public static string AlStat_SpyDefensesSuccess
        {
            get
            {
                return Get("AlStat_SpyDefensesSuccess");
            }
        }

        public static string AlStat_SpyDefensesTotal
        {
            get
            {
                return Get("AlStat_SpyDefensesTotal");
            }
        }

        public static string AlStat_StoneInConvoys
        {
            get
            {
                return Get("AlStat_StoneInConvoys");
            }
        }

        public static string AlStat_WoodInConvoys
        {
            get
            {
                return Get("AlStat_WoodInConvoys");
            }
        }

        /// <summary>
        /// First of the Al_ keys, which follow every AlStat_ key because '_' (95) outranks 'S' (83)
        /// at the third character.
        /// </summary>
        public static string Al_ClansmanBattles
        {
            get
            {
                return Get("Al_ClansmanBattles");
            }
        }

        /// <summary>
        /// The help labels come in two sets of three, one for Building and one for Research: a base
        /// key, a _Process key and a _Process_Title key. Each key extends the previous one, which
        /// fixes the order as base, _Process, _Process_Title.
        /// </summary>
        public static string Al_Help_Building
        {
            get
            {
                return Get("Al_Help_Building");
            }
        }

        public static string Al_Help_Building_Process
        {
            get
            {
                return Get("Al_Help_Building_Process");
            }
        }

        public static string Al_Help_Building_Process_Title
        {
            get
            {
                return Get("Al_Help_Building_Process_Title");
            }
        }

        public static string Al_Help_Research
        {
            get
            {
                return Get("Al_Help_Research");
            }
        }

        public static string Al_Help_Research_Process
        {
            get
            {
                return Get("Al_Help_Research_Process");
            }
        }

        public static string Al_Help_Research_Process_Title
        {
            get
            {
                return Get("Al_Help_Research_Process_Title");
            }
        }

        public static string Al_IncomingRequests
        {
            get
            {
                return Get("Al_IncomingRequests");
            }
        }

        public static string Al_InvitationsSent
        {
            get
            {
                return Get("Al_InvitationsSent");
            }
        }

        public static string Al_Management
        {
            get
            {
                return Get("Al_Management");
            }
        }

        public static string Al_Membership
        {
            get
            {
                return Get("Al_Membership");
            }
        }

        public static string Al_MessageWall
        {
            get
            {
                return Get("Al_MessageWall");
            }
        }

        public static string Al_MyAlliance
        {
            get
            {
                return Get("Al_MyAlliance");
            }
        }

        public static string Al_Statistics
        {
            get
            {
                return Get("Al_Statistics");
            }
        }

        /// <summary>
        /// Al_TransferPower and Al_TransferPowerPopup are distinct terms. Reading one never
        /// requests the other, and the popup key sorts second because it is the longer key with the
        /// same prefix.
        /// </summary>
        public static string Al_TransferPower
        {
            get
            {
                return Get("Al_TransferPower");
            }
        }

        public static string Al_TransferPowerPopup
        {
            get
            {
                return Get("Al_TransferPowerPopup");
            }
        }

        public static string Al_WaitForHelp
        {
            get
            {
                return Get("Al_WaitForHelp");
            }
        }

        /// <summary>
        /// Sorts after the Al_ keys because 'i' (105) outranks '_' at the third character. It comes
        /// before AllLevels because 'i' is below 'l' (108).
        /// </summary>
        public static string AlianceButton_Name
        {
            get
            {
                return Get("AlianceButton_Name");
            }
        }

        public static string AllLevels
        {
            get
            {
                return Get("AllLevels");
            }
        }

        /// <summary>
        /// The uppercase letter after 'All' keeps AllLevels and AllVIPLevelBonuses ahead of every
        /// Alliance key, since 'L' (76) and 'V' (86) are below lowercase 'i' (105).
        /// </summary>
        public static string AllVIPLevelBonuses
        {
            get
            {
                return Get("AllVIPLevelBonuses");
            }
        }

        /// <summary>
        /// The bare Alliance key is the common prefix of the largest block in the class, so it is
        /// listed first. Longer keys follow by their next character. Uppercase continuations such
        /// as AllianceAchievements come first, then the Alliance_ keys, then Alliances.
        /// </summary>
        public static string Alliance
        {
            get
            {
                return Get("Alliance");
            }
        }

        public static string AllianceAchievements
        {
            get
            {
                return Get("AllianceAchievements");
            }
        }

        public static string AllianceBannerPopUpTitle
        {
            get
            {
                return Get("AllianceBannerPopUpTitle");
            }
        }

        public static string AllianceCaturedBy
        {
            get
            {
                return Get("AllianceCaturedBy");
            }
        }

        public static string AllianceChangeDescriptionPopupTitle
        {
            get
            {
                return Get("AllianceChangeDescriptionPopupTitle");
            }
        }

        /// <summary>
        /// Report-kind labels come as _Desc and _Name pairs sharing a ReportKind stem, with _Desc
        /// first because 'D' (68) precedes 'N' (78). Some stems add keys: _Desc1 for invitations
        /// and wall messages, and KindFull_Desc for rank changes. Each of these is read on its own.
        /// </summary>
        public static string AllianceChiefChangedReportKind_Desc
        {
            get
            {
                return Get("AllianceChiefChangedReportKind_Desc");
            }
        }

        public static string AllianceChiefChangedReportKind_Name
        {
            get
            {
                return Get("AllianceChiefChangedReportKind_Name");
            }
        }

        public static string AllianceDescription
        {
            get
            {
                return Get("AllianceDescription");
            }
        }

        public static string AllianceDisbandReportKind_Desc
        {
            get
            {
                return Get("AllianceDisbandReportKind_Desc");
            }
        }

        public static string AllianceDisbandReportKind_Name
        {
            get
            {
                return Get("AllianceDisbandReportKind_Name");
            }
        }

        public static string AllianceEventGoalReportKind_Desc
        {
            get
            {
                return Get("AllianceEventGoalReportKind_Desc");
            }
        }

        public static string AllianceEventGoalReportKind_Name
        {
            get
            {
                return Get("AllianceEventGoalReportKind_Name");
            }
        }

        public static string AllianceEventNotification
        {
            get
            {
                return Get("AllianceEventNotification");
            }
        }

        public static string AllianceExpelledFromReportKind_Desc
        {
            get
            {
                return Get("AllianceExpelledFromReportKind_Desc");
            }
        }

        public static string AllianceExpelledFromReportKind_Name
        {
            get
            {
                return Get("AllianceExpelledFromReportKind_Name");
            }
        }

        public static string AllianceHall
        {
            get
            {
                return Get("AllianceHall");
            }
        }

        /// <summary>
        /// Four numbered halls each have a _Desc and a _Name key, ordered by digit and then by
        /// suffix: AllianceHall1_Desc, AllianceHall1_Name, AllianceHall2_Desc and so on through
        /// AllianceHall4_Name. The numeral is part of the literal, so a caller choosing a hall at
        /// run time must build the key and use Get.
        /// </summary>
        public static string AllianceHall1_Desc
        {
            get
            {
                return Get("AllianceHall1_Desc");
            }
        }

        public static string AllianceHall1_Name
        {
            get
            {
                return Get("AllianceHall1_Name");
            }
        }

        public static string AllianceHall2_Desc
        {
            get
            {
                return Get("AllianceHall2_Desc");
            }
        }

        public static string AllianceHall2_Name
        {
            get
            {
                return Get("AllianceHall2_Name");
            }
        }

        public static string AllianceHall3_Desc
        {
            get
            {
                return Get("AllianceHall3_Desc");
            }
        }

        public static string AllianceHall3_Name
        {
            get
            {
                return Get("AllianceHall3_Name");
            }
        }

        public static string AllianceHall4_Desc
        {
            get
            {
                return Get("AllianceHall4_Desc");
            }
        }

        public static string AllianceHall4_Name
        {
            get
            {
                return Get("AllianceHall4_Name");
            }
        }

        /// <summary>
        /// The four AllianceHallCommon keys carry only a _Desc suffix. They sort between
        /// AllianceHall4_Name and the AllianceHallConquered keys: '4' (52) is below 'C' (67), and
        /// 'Com' precedes 'Con' at its third letter.
        /// </summary>
        public static string AllianceHallCommon1_Desc
        {
            get
            {
                return Get("AllianceHallCommon1_Desc");
            }
        }

        public static string AllianceHallCommon2_Desc
        {
            get
            {
                return Get("AllianceHallCommon2_Desc");
            }
        }

        public static string AllianceHallCommon3_Desc
        {
            get
            {
                return Get("AllianceHallCommon3_Desc");
            }
        }

        public static string AllianceHallCommon4_Desc
        {
            get
            {
                return Get("AllianceHallCommon4_Desc");
            }
        }

        public static string AllianceHallConqueredReportKind_Desc
        {
            get
            {
                return Get("AllianceHallConqueredReportKind_Desc");
            }
        }

        public static string AllianceHallConqueredReportKind_Name
        {
            get
            {
                return Get("AllianceHallConqueredReportKind_Name");
            }
        }

        public static string AllianceHallLostReportKind_Desc
        {
            get
            {
                return Get("AllianceHallLostReportKind_Desc");
            }
        }

        public static string AllianceHallLostReportKind_Name
        {
            get
            {
                return Get("AllianceHallLostReportKind_Name");
            }
        }

        public static string AllianceHallResourcesAid_Name
        {
            get
            {
                return Get("AllianceHallResourcesAid_Name");
            }
        }

        /// <summary>
        /// TaxStat, UnderTheShield and WithDots sort before the AllianceHall_ keys because 'T', 'U'
        /// and 'W' are uppercase letters with codes below '_' (95). For the same reason
        /// AllianceHalls, with lowercase 's', comes only after AllianceHall_TroopsTabTitle.
        /// </summary>
        public static string AllianceHallTaxStat
        {
            get
            {
                return Get("AllianceHallTaxStat");
            }
        }

        public static string AllianceHallUnderTheShield
        {
            get
            {
                return Get("AllianceHallUnderTheShield");
            }
        }

        public static string AllianceHallWithDots
        {
            get
            {
                return Get("AllianceHallWithDots");
            }
        }

        /// <summary>
        /// This is a separate term from AHCurrentTax near the top of the class. Each property
        /// requests only its own literal.
        /// </summary>
        public static string AllianceHall_CurrentTax
        {
            get
            {
                return Get("AllianceHall_CurrentTax");
            }
        }

        public static string AllianceHall_DepositTax
        {
            get
            {
                return Get("AllianceHall_DepositTax");
            }
        }

        public static string AllianceHall_InfoTabTitle
        {
            get
            {
                return Get("AllianceHall_InfoTabTitle");
            }
        }

        public static string AllianceHall_Resources
        {
            get
            {
                return Get("AllianceHall_Resources");
            }
        }

        public static string AllianceHall_RssTabTitle
        {
            get
            {
                return Get("AllianceHall_RssTabTitle");
            }
        }

        public static string AllianceHall_SetDepositTax
        {
            get
            {
                return Get("AllianceHall_SetDepositTax");
            }
        }

        public static string AllianceHall_ShieldsAlert
        {
            get
            {
                return Get("AllianceHall_ShieldsAlert");
            }
        }

        public static string AllianceHall_TaxDescription
        {
            get
            {
                return Get("AllianceHall_TaxDescription");
            }
        }

        public static string AllianceHall_TroopsTabTitle
        {
            get
            {
                return Get("AllianceHall_TroopsTabTitle");
            }
        }

        public static string AllianceHalls
        {
            get
            {
                return Get("AllianceHalls");
            }
        }

        public static string AllianceHalls_Stat
        {
            get
            {
                return Get("AllianceHalls_Stat");
            }
        }

        public static string AllianceInvitationReportKind_Desc
        {
            get
            {
                return Get("AllianceInvitationReportKind_Desc");
            }
        }

        /// <summary>
        /// The _Desc1 key sorts between _Desc and _Name. It extends _Desc, and it still precedes
        /// _Name because the comparison of 'D' against 'N' comes first.
        /// </summary>
        public static string AllianceInvitationReportKind_Desc1
        {
            get
            {
                return Get("AllianceInvitationReportKind_Desc1");
            }
        }

        public static string AllianceInvitationReportKind_Name
        {
            get
            {
                return Get("AllianceInvitationReportKind_Name");
            }
        }

        public static string AllianceJoinedReportKind_Desc
        {
            get
            {
                return Get("AllianceJoinedReportKind_Desc");
            }
        }

        public static string AllianceJoinedReportKind_Name
        {
            get
            {
                return Get("AllianceJoinedReportKind_Name");
            }
        }

        public static string AllianceLadderWinReportKind_Desc
        {
            get
            {
                return Get("AllianceLadderWinReportKind_Desc");
            }
        }

        public static string AllianceLadderWinReportKind_Name
        {
            get
            {
                return Get("AllianceLadderWinReportKind_Name");
            }
        }

        public static string AllianceLanguageSelectorPopup_Hint1
        {
            get
            {
                return Get("AllianceLanguageSelectorPopup_Hint1");
            }
        }

        public static string AllianceLanguageSelectorPopup_Tab
        {
            get
            {
                return Get("AllianceLanguageSelectorPopup_Tab");
            }
        }

        public static string AllianceLeader
        {
            get
            {
                return Get("AllianceLeader");
            }
        }

        public static string AllianceLeftReportKind_Desc
        {
            get
            {
                return Get("AllianceLeftReportKind_Desc");
            }
        }

        public static string AllianceLeftReportKind_Name
        {
            get
            {
                return Get("AllianceLeftReportKind_Name");
            }
        }

        /// <summary>
        /// Singular 'Member' followed by uppercase 'E' (69) sorts ahead of the plural 'Members'
        /// keys, whose next character 's' is 115.
        /// </summary>
        public static string AllianceMemberExpel_Confirm
        {
            get
            {
                return Get("AllianceMemberExpel_Confirm");
            }
        }

        public static string AllianceMembersBattles
        {
            get
            {
                return Get("AllianceMembersBattles");
            }
        }

        public static string AllianceMembersMessageReportKind_Desc
        {
            get
            {
                return Get("AllianceMembersMessageReportKind_Desc");
            }
        }

        public static string AllianceMembersMessageReportKind_Name
        {
            get
            {
                return Get("AllianceMembersMessageReportKind_Name");
            }
        }

        public static string AllianceMembersPoints
        {
            get
            {
                return Get("AllianceMembersPoints");
            }
        }

        /// <summary>
        /// Four hint keys numbered 1 to 4. With single digits, textual and numeric order agree,
        /// unlike the AccountSyncHint run that reaches 11.
        /// </summary>
        public static string AllianceMessageToMembersTab_Hint1
        {
            get
            {
                return Get("AllianceMessageToMembersTab_Hint1");
            }
        }

        public static string AllianceMessageToMembersTab_Hint2
        {
            get
            {
                return Get("AllianceMessageToMembersTab_Hint2");
            }
        }

        public static string AllianceMessageToMembersTab_Hint3
        {
            get
            {
                return Get("AllianceMessageToMembersTab_Hint3");
            }
        }

        public static string AllianceMessageToMembersTab_Hint4
        {
            get
            {
                return Get("AllianceMessageToMembersTab_Hint4");
            }
        }

        public static string AllianceName_Name
        {
            get
            {
                return Get("AllianceName_Name");
            }
        }

        public static string AllianceParticipantKind_Name
        {
            get
            {
                return Get("AllianceParticipantKind_Name");
            }
        }

        public static string AlliancePoints
        {
            get
            {
                return Get("AlliancePoints");
            }
        }

        /// <summary>
        /// Here the extra word comes before the suffix, so KindFull_Desc precedes Kind_Desc ('F' 70
        /// against '_' 95). This differs from _Desc1, which follows _Desc for other report kinds.
        /// </summary>
        public static string AllianceRankChangedReportKindFull_Desc
        {
            get
            {
                return Get("AllianceRankChangedReportKindFull_Desc");
            }
        }

        public static string AllianceRankChangedReportKind_Desc
        {
            get
            {
                return Get("AllianceRankChangedReportKind_Desc");
            }
        }

        public static string AllianceRankChangedReportKind_Name
        {
            get
            {
                return Get("AllianceRankChangedReportKind_Name");
            }
        }

        /// <summary>
        /// The Shop keys come before the Store keys because 'h' (104) precedes 't' (116).
        /// AllianceShop_Title and AllianceStore_Title are different literals and so fetch different
        /// terms.
        /// </summary>
        public static string AllianceShopNotEnoughPopUp
        {
            get
            {
                return Get("AllianceShopNotEnoughPopUp");
            }
        }

        public static string AllianceShop_Title
        {
            get
            {
                return Get("AllianceShop_Title");
            }
        }

        public static string AllianceStoreAddText
        {
            get
            {
                return Get("AllianceStoreAddText");
            }
        }

        public static string AllianceStoreButton_Text
        {
            get
            {
                return Get("AllianceStoreButton_Text");
            }
        }

        public static string AllianceStoreBuyText
        {
            get
            {
                return Get("AllianceStoreBuyText");
            }
        }

        /// <summary>
        /// History keys with uppercase continuations (Empty, TimeAdded, TimePurchased) come before
        /// the History_ keys (Added, Bought, Title), since 'E' and 'T' are below '_'.
        /// </summary>
        public static string AllianceStoreHistoryEmpty
        {
            get
            {
                return Get("AllianceStoreHistoryEmpty");
            }
        }

        public static string AllianceStoreHistoryTimeAdded
        {
            get
            {
                return Get("AllianceStoreHistoryTimeAdded");
            }
        }

        public static string AllianceStoreHistoryTimePurchased
        {
            get
            {
                return Get("AllianceStoreHistoryTimePurchased");
            }
        }

        public static string AllianceStoreHistory_Added
        {
            get
            {
                return Get("AllianceStoreHistory_Added");
            }
        }

        public static string AllianceStoreHistory_Bought
        {
            get
            {
                return Get("AllianceStoreHistory_Bought");
            }
        }

        public static string AllianceStoreHistory_Title
        {
            get
            {
                return Get("AllianceStoreHistory_Title");
            }
        }

        public static string AllianceStoreStocked
        {
            get
            {
                return Get("AllianceStoreStocked");
            }
        }

        public static string AllianceStore_Title
        {
            get
            {
                return Get("AllianceStore_Title");
            }
        }

        public static string AllianceWall
        {
            get
            {
                return Get("AllianceWall");
            }
        }

        public static string AllianceWallMessageReportKind_Desc
        {
            get
            {
                return Get("AllianceWallMessageReportKind_Desc");
            }
        }

        public static string AllianceWallMessageReportKind_Desc1
        {
            get
            {
                return Get("AllianceWallMessageReportKind_Desc1");
            }
        }

        public static string AllianceWallMessageReportKind_Name
        {
            get
            {
                return Get("AllianceWallMessageReportKind_Name");
            }
        }

        public static string AllianceWallNoMesages
        {
            get
            {
                return Get("AllianceWallNoMesages");
            }
        }

        public static string AllianceWithDots
        {
            get
            {
                return Get("AllianceWithDots");
            }
        }

        public static string AllianceWriteWallMessagePopup_Hint
        {
            get
            {
                return Get("AllianceWriteWallMessagePopup_Hint");
            }
        }

        /// <summary>
        /// The Alliance_ keys, including the tab labels and the open and closed type names, follow
        /// every Alliance key that continues with an uppercase letter. They precede Alliances
        /// because '_' (95) is below 's' (115).
        /// </summary>
        public static string Alliance_CantTransferPower
        {
            get
            {
                return Get("Alliance_CantTransferPower");
            }
        }

        public static string Alliance_Closed_Type
        {
            get
            {
                return Get("Alliance_Closed_Type");
            }
        }

        public static string Alliance_CreateTab
        {
            get
            {
                return Get("Alliance_CreateTab");
            }
        }

        /// <summary>
        /// Alliance_HelpMeTab precedes Alliance_HelpTab because, after the shared 'Help', the next
        /// characters are 'M' (77) and 'T' (84).
        /// </summary>
        public static string Alliance_HelpMeTab
        {
            get
            {
                return Get("Alliance_HelpMeTab");
            }
        }

        public static string Alliance_HelpTab
        {
            get
            {
                return Get("Alliance_HelpTab");
            }
        }

        public static string Alliance_InfoTab
        {
            get
            {
                return Get("Alliance_InfoTab");
            }
        }

        public static string Alliance_ListTab
        {
            get
            {
                return Get("Alliance_ListTab");
            }
        }

        public static string Alliance_NoRequests
        {
            get
            {
                return Get("Alliance_NoRequests");
            }
        }

        public static string Alliance_Open_Type
        {
            get
            {
                return Get("Alliance_Open_Type");
            }
        }

        public static string Alliance_RequestsTab
        {
            get
            {
                return Get("Alliance_RequestsTab");
            }
        }

        public static string Alliances
        {
            get
            {
                return Get("Alliances");
            }
        }

        public static string AlliancesFindResult
        {
            get
            {
                return Get("AlliancesFindResult");
            }
        }

        public static string AlliancesShowMore
        {
            get
            {
                return Get("AlliancesShowMore");
            }
        }

        /// <summary>
        /// Leaves the Alliance block: 'Am' follows 'Al' because 'm' (109) is above 'l' (108).
        /// </summary>
        public static string Amulets_Name
        {
            get
            {
                return Get("Amulets_Name");
            }
        }

        public static string Animations
        {
            get
            {
                return Get("Animations");
            }
        }

        public static string Apply
        {
            get
            {
                return Get("Apply");
            }
        }

        /// <summary>
        /// Apply, ApplyBoostConfirm, ApplyBoosterConfirmPopupTitle and ApplyButton show how shared
        /// prefixes order. Boost followed by uppercase 'C' precedes Booster with 'e', and both
        /// precede Button because 'o' is below 'u'.
        /// </summary>
        public static string ApplyBoostConfirm
        {
            get
            {
                return Get("ApplyBoostConfirm");
            }
        }

        public static string ApplyBoosterConfirmPopupTitle
        {
            get
            {
                return Get("ApplyBoosterConfirmPopupTitle");
            }
        }

        public static string ApplyButton
        {
            get
            {
                return Get("ApplyButton");
            }
        }

        public static string AppointCheif
        {
            get
            {
                return Get("AppointCheif");
            }
        }

        public static string AppointChief
        {
            get
            {
                return Get("AppointChief");
            }
        }

        /// <summary>
        /// The numbered archer keys use lowercase _desc and _name suffixes, and each property
        /// passes its literal exactly as written. They come before ArchersAttackPercent_Name
        /// because digits sort below uppercase letters.
        /// </summary>
        public static string Archers1_desc
        {
            get
            {
                return Get("Archers1_desc");
            }
        }

        public static string Archers1_name
        {
            get
            {
                return Get("Archers1_name");
            }
        }

        public static string Archers2_desc
        {
            get
            {
                return Get("Archers2_desc");
            }
        }

        public static string Archers2_name
        {
            get
            {
                return Get("Archers2_name");
            }
        }

        public static string Archers3_desc
        {
            get
            {
                return Get("Archers3_desc");
            }
        }

        public static string Archers3_name
        {
            get
            {
                return Get("Archers3_name");
            }
        }

        public static string Archers4_desc
        {
            get
            {
                return Get("Archers4_desc");
            }
        }

        public static string Archers4_name
        {
            get
            {
                return Get("Archers4_name");
            }
        }

        public static string ArchersAttackPercent_Name
        {
            get
            {
                return Get("ArchersAttackPercent_Name");
            }
        }

        public static string ArchersDefencePercent_Name
        {
            get
            {
                return Get("ArchersDefencePercent_Name");
            }
        }

        /// <summary>
        /// Five cost keys run from T1 to T5. They sort after the Attack and Defence keys because
        /// 'T' (84) is above 'A' and 'D'. All five precede Archers_name because uppercase 'T' is
        /// below '_'.
        /// </summary>
        public static string ArchersT1CostPercent_Name
        {
            get
            {
                return Get("ArchersT1CostPercent_Name");
            }
        }

        public static string ArchersT2CostPercent_Name
        {
            get
            {
                return Get("ArchersT2CostPercent_Name");
            }
        }

        public static string ArchersT3CostPercent_Name
        {
            get
            {
                return Get("ArchersT3CostPercent_Name");
            }
        }

        public static string ArchersT4CostPercent_Name
        {
            get
            {
                return Get("ArchersT4CostPercent_Name");
            }
        }

        public static string ArchersT5CostPercent_Name
        {
            get
            {
                return Get("ArchersT5CostPercent_Name");
            }
        }

        public static string Archers_name
        {
            get
            {
                return Get("Archers_name");
            }
        }

        public static string ArchiveTitle
        {
            get
            {
                return Get("ArchiveTitle");
            }
        }

        /// <summary>
        /// Armor precedes Armor_Name because it is the prefix, and both precede Army because 'o'
        /// (111) is below 'y' (121).
        /// </summary>
        public static string Armor
        {
            get
            {
                return Get("Armor");
            }
        }

        public static string Armor_Name
        {
            get
            {
                return Get("Armor_Name");
            }
        }

        public static string Army
        {
            get
            {
                return Get("Army");
            }
        }

        public static string ArmyAbsent
        {
            get
            {
                return Get("ArmyAbsent");
            }
        }

        public static string ArmyCount
        {
            get
            {
                return Get("ArmyCount");
            }
        }

        public static string ArmyMarch
        {
            get
            {
                return Get("ArmyMarch");
            }
        }

        public static string ArmyProvider_Name
        {
            get
            {
                return Get("ArmyProvider_Name");
            }
        }

        /// <summary>
        /// One stem with three suffixes, _CategoryDesc, _Desc and _Name, in that order because 'C'
        /// (67) is below 'D' (68) and 'N' (78). The AttackImmuneFlag keys further down use
        /// _CategoryDesc and _CategoryName in a similar way.
        /// </summary>
        public static string ArmyUpkeepReductionPercent_CategoryDesc
        {
            get
            {
                return Get("ArmyUpkeepReductionPercent_CategoryDesc");
            }
        }

        public static string ArmyUpkeepReductionPercent_Desc
        {
            get
            {
                return Get("ArmyUpkeepReductionPercent_Desc");
            }
        }

        public static string ArmyUpkeepReductionPercent_Name
        {
            get
            {
                return Get("ArmyUpkeepReductionPercent_Name");
            }
        }

        public static string ArmyWaitForAttack
        {
            get
            {
                return Get("ArmyWaitForAttack");
            }
        }

        /// <summary>
        /// Five AskQuestion keys, Email, Name, QuestionText, Subject and Title, sorted by the
        /// letter after the underscore. They follow the Army keys because 's' (115) is above 'r'
        /// (114) at the second character.
        /// </summary>
        public static string AskQuestion_Email
        {
            get
            {
                return Get("AskQuestion_Email");
            }
        }

        public static string AskQuestion_Name
        {
            get
            {
                return Get("AskQuestion_Name");
            }
        }

        public static string AskQuestion_QuestionText
        {
            get
            {
                return Get("AskQuestion_QuestionText");
            }
        }

        public static string AskQuestion_Subject
        {
            get
            {
                return Get("AskQuestion_Subject");
            }
        }

        public static string AskQuestion_Title
        {
            get
            {
                return Get("AskQuestion_Title");
            }
        }

        /// <summary>
        /// Every remaining key starts with Attack. Uppercase continuations come first
        /// (AttackEspionage, AttackFiledStat, AttackID, AttackImmuneFlag and others), then
        /// Attack_Stat, and Attacker comes last with lowercase 'e' (101).
        /// </summary>
        public static string Attack
        {
            get
            {
                return Get("Attack");
            }
        }

        /// <summary>
        /// The espionage stat keys mirror the plain AttackFiledStat, AttackRatioStat,
        /// AttackSuccessStat and AttackTotalStat labels. Within each set, Filed, Ratio, Success and
        /// Total are in plain letter order.
        /// </summary>
        public static string AttackEspionageFiledStat
        {
            get
            {
                return Get("AttackEspionageFiledStat");
            }
        }

        public static string AttackEspionageRatioStat
        {
            get
            {
                return Get("AttackEspionageRatioStat");
            }
        }

        public static string AttackEspionageSuccessStat
        {
            get
            {
                return Get("AttackEspionageSuccessStat");
            }
        }

        public static string AttackEspionageTotalStat
        {
            get
            {
                return Get("AttackEspionageTotalStat");
            }
        }

        public static string AttackFiledStat
        {
            get
            {
                return Get("AttackFiledStat");
            }
        }

        /// <summary>
        /// AttackID sorts after AttackFiledStat and before AttackImmuneFlag. 'I' (73) is above 'F',
        /// and after 'I' the uppercase 'D' (68) is below lowercase 'm' (109).
        /// </summary>
        public static string AttackID
        {
            get
            {
                return Get("AttackID");
            }
        }

        /// <summary>
        /// AttackImmuneFlagFinished precedes the AttackImmuneFlag_ keys because 'F' (70) is below
        /// '_' (95), even though it reads as a continuation of the same stem.
        /// </summary>
        public static string AttackImmuneFlagFinished
        {
            get
            {
                return Get("AttackImmuneFlagFinished");
            }
        }

        public static string AttackImmuneFlag_CategoryDesc
        {
            get
            {
                return Get("AttackImmuneFlag_CategoryDesc");
            }
        }

        public static string AttackImmuneFlag_CategoryName
        {
            get
            {
                return Get("AttackImmuneFlag_CategoryName");
            }
        }

        public static string AttackImmuneFlag_Desc
        {
            get
            {
                return Get("AttackImmuneFlag_Desc");
            }
        }

        public static string AttackImmuneFlag_Name
        {
            get
            {
                return Get("AttackImmuneFlag_Name");
            }
        }

        public static string AttackNewbiePlayerWarning
        {
            get
            {
                return Get("AttackNewbiePlayerWarning");
            }
        }

        public static string AttackRatioStat
        {
            get
            {
                return Get("AttackRatioStat");
            }
        }

        public static string AttackSuccessStat
        {
            get
            {
                return Get("AttackSuccessStat");
            }
        }

        public static string AttackTotalStat
        {
            get
            {
                return Get("AttackTotalStat");
            }
        }

        public static string Attack_Stat
        {
            get
            {
                return Get("Attack_Stat");
            }
        }

        /// <summary>
        /// Last property in the class. A new key that sorts above Attacker in ordinal order belongs
        /// after this one to keep the listing in order.
        /// </summary>
        public static string Attacker
        {
            get
            {
                return Get("Attacker");
            }
        }
    }
}
