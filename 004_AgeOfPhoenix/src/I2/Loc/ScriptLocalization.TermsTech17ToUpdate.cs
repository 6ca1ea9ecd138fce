/*
 * Exposes a long run of read-only static string properties on the partial static class
 * ScriptLocalization, and each one hands a fixed text key to the class's static Get member and
 * returns that call's result unchanged. Nothing is stored here, so every read makes a fresh Get
 * call and reflects whatever Get yields at that moment. Each key literal is spelled exactly like
 * its property name, so code that reads a property instead of typing the key gets a compile error
 * on a misspelling. The members run in ordinal (character-code) order of their names, from
 * Tech17_Desc through Update, which explains placements that look odd alphabetically.
 */
namespace I2.Loc
{
    using System;
    using System.Runtime.CompilerServices;

    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Expression-bodied getter: no backing field exists, and Get("Tech17_Desc") is evaluated
        /// on every access rather than once at class load. Renaming the property does not touch the
        /// literal, so the two have to be edited together to stay identical.
        /// </summary>
        public static string Tech17_Desc => 
            Get("Tech17_Desc");

        /// <summary>
        /// Each Tech number has a Desc key and a Name key. Under ordinal comparison, "Tech17_Desc"
        /// comes before "Tech17_Name" because 'D' (68) is lower than 'N' (78).
        /// </summary>
        public static string Tech17_Name => 
            Get("Tech17_Name");

        public static string Tech18_Desc => 
            Get("Tech18_Desc");

        public static string Tech18_Name => 
            Get("Tech18_Name");

        public static string Tech19_Desc => 
            Get("Tech19_Desc");

        public static string Tech19_Name => 
            Get("Tech19_Name");

        /// <summary>
        /// Tech1_Desc follows Tech19_Name instead of coming first. Both names begin with "Tech1",
        /// and the next characters are '9' (57) and '_' (95). The lower code sorts first, so every
        /// two-digit Tech1x key comes before the single-digit Tech1 pair.
        /// </summary>
        public static string Tech1_Desc => 
            Get("Tech1_Desc");

        public static string Tech1_Name => 
            Get("Tech1_Name");

        /// <summary>
        /// The same pattern repeats for each decade: Tech20 to Tech29, then Tech2, then Tech30
        /// onward. Each single-digit pair sits after its two-digit block for the reason traced at
        /// Tech1_Desc.
        /// </summary>
        public static string Tech20_Desc => 
            Get("Tech20_Desc");

        public static string Tech20_Name => 
            Get("Tech20_Name");

        public static string Tech21_Desc => 
            Get("Tech21_Desc");

        public static string Tech21_Name => 
            Get("Tech21_Name");

        public static string Tech22_Desc => 
            Get("Tech22_Desc");

        public static string Tech22_Name => 
            Get("Tech22_Name");

        public static string Tech23_Desc => 
            Get("Tech23_Desc");

        public static string Tech23_Name => 
            Get("Tech23_Name");

        public static string Tech24_Desc => 
            Get("Tech24_Desc");

        public static string Tech24_Name => 
            Get("Tech24_Name");

        public static string Tech25_Desc => 
            Get("Tech25_Desc");

        public static string Tech25_Name => 
            Get("Tech25_Name");

        public static string Tech26_Desc => 
            Get("Tech26_Desc");

        public static string Tech26_Name => 
            Get("Tech26_Name");

        public static string Tech27_Desc => 
            Get("Tech27_Desc");

        public static string Tech27_Name => 
            Get("Tech27_Name");

        public static string Tech28_Desc => 
            Get("Tech28_Desc");

        public static string Tech28_Name => 
            Get("Tech28_Name");

        public static string Tech29_Desc => 
            Get("Tech29_Desc");

        public static string Tech29_Name => 
            Get("Tech29_Name");

        /// <summary>
        /// Trace: "Tech29_Name" and "Tech2_Desc" share "Tech2", and then '9' (57) meets '_' (95).
        /// That puts the Tech2 pair after Tech29_Name and before Tech30_Desc. A new Tech key placed
        /// by the same character-by-character rule keeps the list in order.
        /// </summary>
        public static string Tech2_Desc => 
            Get("Tech2_Desc");

        public static string Tech2_Name => 
            Get("Tech2_Name");

        public static string Tech30_Desc => 
            Get("Tech30_Desc");

        public static string Tech30_Name => 
            Get("Tech30_Name");

        public static string Tech31_Desc => 
            Get("Tech31_Desc");

        public static string Tech31_Name => 
            Get("Tech31_Name");

        public static string Tech32_Desc => 
            Get("Tech32_Desc");

        public static string Tech32_Name => 
            Get("Tech32_Name");

        public static string Tech33_Desc => 
            Get("Tech33_Desc");

        public static string Tech33_Name => 
            Get("Tech33_Name");

        public static string Tech34_Desc => 
            Get("Tech34_Desc");

        public static string Tech34_Name => 
            Get("Tech34_Name");

        public static string Tech35_Desc => 
            Get("Tech35_Desc");

        public static string Tech35_Name => 
            Get("Tech35_Name");

        public static string Tech36_Desc => 
            Get("Tech36_Desc");

        public static string Tech36_Name => 
            Get("Tech36_Name");

        public static string Tech37_Desc => 
            Get("Tech37_Desc");

        public static string Tech37_Name => 
            Get("Tech37_Name");

        public static string Tech38_Desc => 
            Get("Tech38_Desc");

        public static string Tech38_Name => 
            Get("Tech38_Name");

        public static string Tech39_Desc => 
            Get("Tech39_Desc");

        public static string Tech39_Name => 
            Get("Tech39_Name");

        /// <summary>
        /// Tech3 follows Tech39 and precedes Tech40, the same '9'-before-'_' outcome as for Tech1
        /// and Tech2.
        /// </summary>
        public static string Tech3_Desc => 
            Get("Tech3_Desc");

        public static string Tech3_Name => 
            Get("Tech3_Name");

        public static string Tech40_Desc => 
            Get("Tech40_Desc");

        public static string Tech40_Name => 
            Get("Tech40_Name");

        public static string Tech41_Desc => 
            Get("Tech41_Desc");

        public static string Tech41_Name => 
            Get("Tech41_Name");

        public static string Tech42_Desc => 
            Get("Tech42_Desc");

        public static string Tech42_Name => 
            Get("Tech42_Name");

        public static string Tech43_Desc => 
            Get("Tech43_Desc");

        public static string Tech43_Name => 
            Get("Tech43_Name");

        public static string Tech44_Desc => 
            Get("Tech44_Desc");

        public static string Tech44_Name => 
            Get("Tech44_Name");

        public static string Tech45_Desc => 
            Get("Tech45_Desc");

        public static string Tech45_Name => 
            Get("Tech45_Name");

        public static string Tech46_Desc => 
            Get("Tech46_Desc");

        public static string Tech46_Name => 
            Get("Tech46_Name");

        public static string Tech47_Desc => 
            Get("Tech47_Desc");

        public static string Tech47_Name => 
            Get("Tech47_Name");

        public static string Tech48_Desc => 
            Get("Tech48_Desc");

        public static string Tech48_Name => 
            Get("Tech48_Name");

        public static string Tech49_Desc => 
            Get("Tech49_Desc");

        public static string Tech49_Name => 
            Get("Tech49_Name");

        /// <summary>
        /// The Tech4 pair closes the Tech4x block under that rule. Like its neighbours, it only
        /// forwards the literal to Get and adds nothing to the result.
        /// </summary>
        public static string Tech4_Desc => 
            Get("Tech4_Desc");

        public static string Tech4_Name => 
            Get("Tech4_Name");

        public static string Tech50_Desc => 
            Get("Tech50_Desc");

        public static string Tech50_Name => 
            Get("Tech50_Name");

        public static string Tech51_Desc => 
            Get("Tech51_Desc");

        public static string Tech51_Name => 
            Get("Tech51_Name");

        public static string Tech52_Desc => 
            Get("Tech52_Desc");

        public static string Tech52_Name => 
            Get("Tech52_Name");

        public static string Tech53_Desc => 
            Get("Tech53_Desc");

        public static string Tech53_Name => 
            Get("Tech53_Name");

        public static string Tech54_Desc => 
            Get("Tech54_Desc");

        public static string Tech54_Name => 
            Get("Tech54_Name");

        public static string Tech55_Desc => 
            Get("Tech55_Desc");

        public static string Tech55_Name => 
            Get("Tech55_Name");

        public static string Tech56_Desc => 
            Get("Tech56_Desc");

        public static string Tech56_Name => 
            Get("Tech56_Name");

        public static string Tech57_Desc => 
            Get("Tech57_Desc");

        public static string Tech57_Name => 
            Get("Tech57_Name");

        public static string Tech58_Desc => 
            Get("Tech58_Desc");

        public static string Tech58_Name => 
            Get("Tech58_Name");

        public static string Tech59_Desc => 
            Get("Tech59_Desc");

        public static string Tech59_Name => 
            Get("Tech59_Name");

        /// <summary>
        /// Tech5_Desc follows Tech59_Name because '9' (57) sorts below '_' (95) at the fifth
        /// character.
        /// </summary>
        public static string Tech5_Desc => 
            Get("Tech5_Desc");

        public static string Tech5_Name => 
            Get("Tech5_Name");

        public static string Tech60_Desc => 
            Get("Tech60_Desc");

        public static string Tech60_Name => 
            Get("Tech60_Name");

        public static string Tech61_Desc => 
            Get("Tech61_Desc");

        public static string Tech61_Name => 
            Get("Tech61_Name");

        public static string Tech62_Desc => 
            Get("Tech62_Desc");

        public static string Tech62_Name => 
            Get("Tech62_Name");

        public static string Tech63_Desc => 
            Get("Tech63_Desc");

        public static string Tech63_Name => 
            Get("Tech63_Name");

        public static string Tech64_Desc => 
            Get("Tech64_Desc");

        public static string Tech64_Name => 
            Get("Tech64_Name");

        public static string Tech65_Desc => 
            Get("Tech65_Desc");

        public static string Tech65_Name => 
            Get("Tech65_Name");

        public static string Tech66_Desc => 
            Get("Tech66_Desc");

        public static string Tech66_Name => 
            Get("Tech66_Name");

        public static string Tech67_Desc => 
            Get("Tech67_Desc");

        public static string Tech67_Name => 
            Get("Tech67_Name");

        public static string Tech68_Desc => 
            Get("Tech68_Desc");

        public static string Tech68_Name => 
            Get("Tech68_Name");

        public static string Tech69_Desc => 
            Get("Tech69_Desc");

        public static string Tech69_Name => 
            Get("Tech69_Name");

        /// <summary>
        /// Tech6 sits after Tech69_Name; the Name and Desc keys stay separate lookups that differ
        /// only in their suffix.
        /// </summary>
        public static string Tech6_Desc => 
            Get("Tech6_Desc");

        public static string Tech6_Name => 
            Get("Tech6_Name");

        public static string Tech70_Desc => 
            Get("Tech70_Desc");

        public static string Tech70_Name => 
            Get("Tech70_Name");

        public static string Tech71_Desc => 
            Get("Tech71_Desc");

        public static string Tech71_Name => 
            Get("Tech71_Name");

        public static string Tech72_Desc => 
            Get("Tech72_Desc");

        public static string Tech72_Name => 
            Get("Tech72_Name");

        public static string Tech73_Desc => 
            Get("Tech73_Desc");

        public static string Tech73_Name => 
            Get("Tech73_Name");

        public static string Tech74_Desc => 
            Get("Tech74_Desc");

        public static string Tech74_Name => 
            Get("Tech74_Name");

        public static string Tech75_Desc => 
            Get("Tech75_Desc");

        public static string Tech75_Name => 
            Get("Tech75_Name");

        public static string Tech76_Desc => 
            Get("Tech76_Desc");

        public static string Tech76_Name => 
            Get("Tech76_Name");

        public static string Tech77_Desc => 
            Get("Tech77_Desc");

        public static string Tech77_Name => 
            Get("Tech77_Name");

        public static string Tech78_Desc => 
            Get("Tech78_Desc");

        public static string Tech78_Name => 
            Get("Tech78_Name");

        public static string Tech79_Desc => 
            Get("Tech79_Desc");

        public static string Tech79_Name => 
            Get("Tech79_Name");

        /// <summary>
        /// Tech7 follows Tech79 by the same character comparison used throughout this list.
        /// </summary>
        public static string Tech7_Desc => 
            Get("Tech7_Desc");

        public static string Tech7_Name => 
            Get("Tech7_Name");

        public static string Tech80_Desc => 
            Get("Tech80_Desc");

        public static string Tech80_Name => 
            Get("Tech80_Name");

        public static string Tech81_Desc => 
            Get("Tech81_Desc");

        public static string Tech81_Name => 
            Get("Tech81_Name");

        public static string Tech82_Desc => 
            Get("Tech82_Desc");

        public static string Tech82_Name => 
            Get("Tech82_Name");

        public static string Tech83_Desc => 
            Get("Tech83_Desc");

        public static string Tech83_Name => 
            Get("Tech83_Name");

        public static string Tech84_Desc => 
            Get("Tech84_Desc");

        public static string Tech84_Name => 
            Get("Tech84_Name");

        public static string Tech85_Desc => 
            Get("Tech85_Desc");

        public static string Tech85_Name => 
            Get("Tech85_Name");

        public static string Tech86_Desc => 
            Get("Tech86_Desc");

        public static string Tech86_Name => 
            Get("Tech86_Name");

        public static string Tech87_Desc => 
            Get("Tech87_Desc");

        public static string Tech87_Name => 
            Get("Tech87_Name");

        public static string Tech88_Desc => 
            Get("Tech88_Desc");

        public static string Tech88_Name => 
            Get("Tech88_Name");

        public static string Tech89_Desc => 
            Get("Tech89_Desc");

        public static string Tech89_Name => 
            Get("Tech89_Name");

        /// <summary>
        /// Tech8_Desc comes after Tech89_Name and before Tech90_Desc.
        /// </summary>
        public static string Tech8_Desc => 
            Get("Tech8_Desc");

        public static string Tech8_Name => 
            Get("Tech8_Name");

        public static string Tech90_Desc => 
            Get("Tech90_Desc");

        public static string Tech90_Name => 
            Get("Tech90_Name");

        public static string Tech91_Desc => 
            Get("Tech91_Desc");

        public static string Tech91_Name => 
            Get("Tech91_Name");

        public static string Tech92_Desc => 
            Get("Tech92_Desc");

        public static string Tech92_Name => 
            Get("Tech92_Name");

        public static string Tech93_Desc => 
            Get("Tech93_Desc");

        public static string Tech93_Name => 
            Get("Tech93_Name");

        public static string Tech94_Desc => 
            Get("Tech94_Desc");

        public static string Tech94_Name => 
            Get("Tech94_Name");

        public static string Tech95_Desc => 
            Get("Tech95_Desc");

        public static string Tech95_Name => 
            Get("Tech95_Name");

        public static string Tech96_Desc => 
            Get("Tech96_Desc");

        public static string Tech96_Name => 
            Get("Tech96_Name");

        public static string Tech97_Desc => 
            Get("Tech97_Desc");

        public static string Tech97_Name => 
            Get("Tech97_Name");

        public static string Tech98_Desc => 
            Get("Tech98_Desc");

        public static string Tech98_Name => 
            Get("Tech98_Name");

        public static string Tech99_Desc => 
            Get("Tech99_Desc");

        public static string Tech99_Name => 
            Get("Tech99_Name");

        /// <summary>
        /// Tech9_Desc follows Tech99_Name because "Tech99" and "Tech9_" first differ at '9' (57)
        /// against '_' (95). It is the last Tech entry, since the next key, TextHint_1, differs at
        /// the third character: 'c' (99) is lower than 'x' (120).
        /// </summary>
        public static string Tech9_Desc => 
            Get("Tech9_Desc");

        public static string Tech9_Name => 
            Get("Tech9_Name");

        /// <summary>
        /// The underscore and the trailing digit are part of the key text passed verbatim to Get.
        /// "Te" precedes the following "Th" names because 'e' (101) is lower than 'h' (104).
        /// </summary>
        public static string TextHint_1 => 
            Get("TextHint_1");

        /// <summary>
        /// Thug heads four keys that share its prefix. A name that is a prefix of a longer one
        /// sorts first, so "Thug" precedes "Thug_Desert".
        /// </summary>
        public static string Thug => 
            Get("Thug");

        public static string Thug_Desert => 
            Get("Thug_Desert");

        public static string Thug_Ice => 
            Get("Thug_Ice");

        public static string Thug_description => 
            Get("Thug_description");

        /// <summary>
        /// Time heads the Time… keys. TimeBoosts_Tab, TimeInGame_Hint, TimeLeftKey and the three
        /// TimeTo… entries follow in B, I, L, T order of their fifth character.
        /// </summary>
        public static string Time => 
            Get("Time");

        public static string TimeBoosts_Tab => 
            Get("TimeBoosts_Tab");

        public static string TimeInGame_Hint => 
            Get("TimeInGame_Hint");

        public static string TimeLeftKey => 
            Get("TimeLeftKey");

        public static string TimeToIncomingAttack => 
            Get("TimeToIncomingAttack");

        public static string TimeToJointAttack => 
            Get("TimeToJointAttack");

        public static string TimeToServerMaintenanceFinished => 
            Get("TimeToServerMaintenanceFinished");

        /// <summary>
        /// The TimerKind_ group comes after TimeToServerMaintenanceFinished because at the fifth
        /// character uppercase 'T' (84) is below lowercase 'r' (114). Inside the group, most timer
        /// kinds have a _Boost key directly followed by a _Name key.
        /// </summary>
        public static string TimerKind_BeastsTrainTimer_Boost => 
            Get("TimerKind_BeastsTrainTimer_Boost");

        public static string TimerKind_BeastsTrainTimer_Name => 
            Get("TimerKind_BeastsTrainTimer_Name");

        public static string TimerKind_BuildTimer_Boost => 
            Get("TimerKind_BuildTimer_Boost");

        public static string TimerKind_BuildTimer_Name => 
            Get("TimerKind_BuildTimer_Name");

        public static string TimerKind_CraftTimer_Boost => 
            Get("TimerKind_CraftTimer_Boost");

        public static string TimerKind_CraftTimer_Name => 
            Get("TimerKind_CraftTimer_Name");

        public static string TimerKind_DailyQuestTimer_Boost => 
            Get("TimerKind_DailyQuestTimer_Boost");

        public static string TimerKind_DailyQuestTimer_Name => 
            Get("TimerKind_DailyQuestTimer_Name");

        public static string TimerKind_FuseTimer_Boost => 
            Get("TimerKind_FuseTimer_Boost");

        public static string TimerKind_FuseTimer_Name => 
            Get("TimerKind_FuseTimer_Name");

        public static string TimerKind_HealTimer_Boost => 
            Get("TimerKind_HealTimer_Boost");

        public static string TimerKind_HealTimer_Name => 
            Get("TimerKind_HealTimer_Name");

        public static string TimerKind_MarchTimer_Boost => 
            Get("TimerKind_MarchTimer_Boost");

        public static string TimerKind_MarchTimer_Name => 
            Get("TimerKind_MarchTimer_Name");

        /// <summary>
        /// This timer kind has only a _Name property; no _Boost member with this prefix appears in
        /// the list. It follows TimerKind_MarchTimer_Name because "MarchT" and "Marchi" differ at
        /// 'T' (84) against 'i' (105).
        /// </summary>
        public static string TimerKind_MarchingInJointAttackTimer_Name => 
            Get("TimerKind_MarchingInJointAttackTimer_Name");

        public static string TimerKind_ResearchTimer_Boost => 
            Get("TimerKind_ResearchTimer_Boost");

        public static string TimerKind_ResearchTimer_Name => 
            Get("TimerKind_ResearchTimer_Name");

        public static string TimerKind_TrainTimer_Boost => 
            Get("TimerKind_TrainTimer_Boost");

        public static string TimerKind_TrainTimer_Name => 
            Get("TimerKind_TrainTimer_Name");

        /// <summary>
        /// This is also a _Name-only entry. It closes the TimerKind group because 'W' is the
        /// highest first letter after the prefix.
        /// </summary>
        public static string TimerKind_WaitingForJointAttackStartTimer_Name => 
            Get("TimerKind_WaitingForJointAttackStartTimer_Name");

        /// <summary>
        /// The TitleHealing… pair follows the TimerKind keys because "Tim" and "Tit" differ at 'm'
        /// (109) against 't' (116). Cost precedes Progress because 'C' is lower than 'P'.
        /// </summary>
        public static string TitleHealingCost => 
            Get("TitleHealingCost");

        public static string TitleHealingProgress => 
            Get("TitleHealingProgress");

        public static string ToBlackList_Hint => 
            Get("ToBlackList_Hint");

        /// <summary>
        /// TotalBattlesStat follows ToBlackList_Hint because at the third character uppercase 'B'
        /// (66) is lower than lowercase 't' (116).
        /// </summary>
        public static string TotalBattlesStat => 
            Get("TotalBattlesStat");

        public static string TotalTimeInGame => 
            Get("TotalTimeInGame");

        /// <summary>
        /// Town, TownDefenceBonusStat and Town_Name are in that order because the bare prefix sorts
        /// first and 'D' (68) is below '_' (95).
        /// </summary>
        public static string Town => 
            Get("Town");

        public static string TownDefenceBonusStat => 
            Get("TownDefenceBonusStat");

        public static string Town_Name => 
            Get("Town_Name");

        /// <summary>
        /// The trailing digit belongs to the key, so the three Alliance keys and the three Personal
        /// keys are six distinct lookups. TrainArmy_Name follows them all because 'A' (65) and 'P'
        /// (80) are below '_' (95).
        /// </summary>
        public static string TrainArmyAlliance1_Desc => 
            Get("TrainArmyAlliance1_Desc");

        public static string TrainArmyAlliance2_Desc => 
            Get("TrainArmyAlliance2_Desc");

        public static string TrainArmyAlliance3_Desc => 
            Get("TrainArmyAlliance3_Desc");

        public static string TrainArmyPersonal1_Desc => 
            Get("TrainArmyPersonal1_Desc");

        public static string TrainArmyPersonal2_Desc => 
            Get("TrainArmyPersonal2_Desc");

        public static string TrainArmyPersonal3_Desc => 
            Get("TrainArmyPersonal3_Desc");

        public static string TrainArmy_Name => 
            Get("TrainArmy_Name");

        public static string TrainCapacityValue_Name => 
            Get("TrainCapacityValue_Name");

        /// <summary>
        /// TrainForGoldID, TrainForResID and TrainID sort by their sixth character: 'F' (70) comes
        /// before 'I' (73), and "Gold" precedes "Res".
        /// </summary>
        public static string TrainForGoldID => 
            Get("TrainForGoldID");

        public static string TrainForResID => 
            Get("TrainForResID");

        public static string TrainID => 
            Get("TrainID");

        public static string TrainNotification => 
            Get("TrainNotification");

        public static string TrainNotificationInfo => 
            Get("TrainNotificationInfo");

        /// <summary>
        /// TrainSpeedPercentEvent_Desc precedes the TrainSpeedPercent_ keys because, after
        /// "Percent", 'E' (69) is lower than '_' (95).
        /// </summary>
        public static string TrainSpeedPercentEvent_Desc => 
            Get("TrainSpeedPercentEvent_Desc");

        public static string TrainSpeedPercent_CategoryDesc => 
            Get("TrainSpeedPercent_CategoryDesc");

        public static string TrainSpeedPercent_Desc => 
            Get("TrainSpeedPercent_Desc");

        /// <summary>
        /// TrainSpeedPercent_Desc1 is a key separate from TrainSpeedPercent_Desc. The shorter
        /// string is a prefix of the longer, so it sorts directly before it.
        /// </summary>
        public static string TrainSpeedPercent_Desc1 => 
            Get("TrainSpeedPercent_Desc1");

        public static string TrainSpeedPercent_Name => 
            Get("TrainSpeedPercent_Name");

        public static string TrainWasFinished => 
            Get("TrainWasFinished");

        /// <summary>
        /// TrainingCostID follows TrainWasFinished because "TrainW" and "Traini" differ at 'W' (87)
        /// against 'i' (105).
        /// </summary>
        public static string TrainingCostID => 
            Get("TrainingCostID");

        public static string TrainingTitle => 
            Get("TrainingTitle");

        /// <summary>
        /// Training_Tab comes after TrainingTitle because 'T' (84) is below '_' (95) at the ninth
        /// character.
        /// </summary>
        public static string Training_Tab => 
            Get("Training_Tab");

        /// <summary>
        /// Treasure follows the Train… keys because "Trai" and "Trea" differ at 'a' against 'e'.
        /// </summary>
        public static string Treasure => 
            Get("Treasure");

        public static string TroopCapacityValue_Name => 
            Get("TroopCapacityValue_Name");

        /// <summary>
        /// Troops follows TroopCapacityValue_Name because at the sixth character 'C' (67) is lower
        /// than 's' (115).
        /// </summary>
        public static string Troops => 
            Get("Troops");

        public static string TroopsButton_Name => 
            Get("TroopsButton_Name");

        public static string TroopsHeadcount => 
            Get("TroopsHeadcount");

        public static string TroopsInJointAttackValue_Name => 
            Get("TroopsInJointAttackValue_Name");

        /// <summary>
        /// TroopsInfluenceStat comes after TroopsInJointAttackValue_Name: at the ninth character
        /// uppercase 'J' (74) is below lowercase 'f' (102). Letter case, not dictionary order,
        /// decides here.
        /// </summary>
        public static string TroopsInfluenceStat => 
            Get("TroopsInfluenceStat");

        public static string TroopsLostInReinforcements => 
            Get("TroopsLostInReinforcements");

        public static string TroopsQuantity => 
            Get("TroopsQuantity");

        public static string TroopsWithDots => 
            Get("TroopsWithDots");

        /// <summary>
        /// Troops_Tab closes the Troops… keys because '_' (95) is above every uppercase letter,
        /// including the 'W' (87) of TroopsWithDots.
        /// </summary>
        public static string Troops_Tab => 
            Get("Troops_Tab");

        public static string Trophies => 
            Get("Trophies");

        /// <summary>
        /// This pair is ordered LocalName before Name because 'L' (76) is lower than 'N' (78). Each
        /// key goes to Get as written.
        /// </summary>
        public static string Turkish_LocalName => 
            Get("Turkish_LocalName");

        public static string Turkish_Name => 
            Get("Turkish_Name");

        public static string TutorialAlreadyInProcess => 
            Get("TutorialAlreadyInProcess");

        public static string TutorialNeedBarracks => 
            Get("TutorialNeedBarracks");

        /// <summary>
        /// The numeric suffixes sort as text, not as numbers, giving 1, 10–19, 2, 20–24, then 3 to
        /// 9. "TutorialText1" precedes "TutorialText10" as its prefix.
        /// </summary>
        public static string TutorialText1 => 
            Get("TutorialText1");

        public static string TutorialText10 => 
            Get("TutorialText10");

        public static string TutorialText11 => 
            Get("TutorialText11");

        public static string TutorialText12 => 
            Get("TutorialText12");

        public static string TutorialText13 => 
            Get("TutorialText13");

        public static string TutorialText14 => 
            Get("TutorialText14");

        public static string TutorialText15 => 
            Get("TutorialText15");

        public static string TutorialText16 => 
            Get("TutorialText16");

        public static string TutorialText17 => 
            Get("TutorialText17");

        public static string TutorialText18 => 
            Get("TutorialText18");

        public static string TutorialText19 => 
            Get("TutorialText19");

        /// <summary>
        /// "TutorialText19" precedes "TutorialText2" because their first differing character is '1'
        /// (49) against '2' (50). Later characters are never compared.
        /// </summary>
        public static string TutorialText2 => 
            Get("TutorialText2");

        public static string TutorialText20 => 
            Get("TutorialText20");

        public static string TutorialText21 => 
            Get("TutorialText21");

        public static string TutorialText22 => 
            Get("TutorialText22");

        public static string TutorialText23 => 
            Get("TutorialText23");

        public static string TutorialText24 => 
            Get("TutorialText24");

        public static string TutorialText3 => 
            Get("TutorialText3");

        public static string TutorialText4 => 
            Get("TutorialText4");

        public static string TutorialText5 => 
            Get("TutorialText5");

        public static string TutorialText6 => 
            Get("TutorialText6");

        public static string TutorialText7 => 
            Get("TutorialText7");

        public static string TutorialText8 => 
            Get("TutorialText8");

        public static string TutorialText9 => 
            Get("TutorialText9");

        /// <summary>
        /// TutorialTextRestart follows TutorialText9 because '9' (57) is lower than 'R' (82).
        /// </summary>
        public static string TutorialTextRestart => 
            Get("TutorialTextRestart");

        /// <summary>
        /// The TutorialText_ keys follow TutorialTextRestart because 'R' (82) is below '_' (95).
        /// ForgeCraft precedes FuseItems because "Fo" is lower than "Fu".
        /// </summary>
        public static string TutorialText_ForgeCraft1 => 
            Get("TutorialText_ForgeCraft1");

        public static string TutorialText_ForgeCraft2 => 
            Get("TutorialText_ForgeCraft2");

        public static string TutorialText_ForgeCraft3 => 
            Get("TutorialText_ForgeCraft3");

        public static string TutorialText_ForgeCraft4 => 
            Get("TutorialText_ForgeCraft4");

        public static string TutorialText_ForgeCraft5 => 
            Get("TutorialText_ForgeCraft5");

        public static string TutorialText_FuseItems1 => 
            Get("TutorialText_FuseItems1");

        public static string TutorialText_FuseItems2 => 
            Get("TutorialText_FuseItems2");

        public static string TutorialText_HeroSkills1 => 
            Get("TutorialText_HeroSkills1");

        public static string TutorialText_WorkshopCraft1 => 
            Get("TutorialText_WorkshopCraft1");

        /// <summary>
        /// Type follows the Tutorial… keys because "Tu" and "Ty" differ at 'u' (117) against 'y'
        /// (121). TypeWithDots then follows as a longer string with Type as its prefix.
        /// </summary>
        public static string Type => 
            Get("Type");

        public static string TypeWithDots => 
            Get("TypeWithDots");

        /// <summary>
        /// The Ukrainian pair uses the same LocalName-then-Name order as the Turkish pair, because
        /// 'L' is below 'N'.
        /// </summary>
        public static string Ukrainian_LocalName => 
            Get("Ukrainian_LocalName");

        public static string Ukrainian_Name => 
            Get("Ukrainian_Name");

        /// <summary>
        /// UnBanUser precedes UndefinedProvider_Name because uppercase 'B' (66) is lower than
        /// lowercase 'd' (100) at the third character.
        /// </summary>
        public static string UnBanUser => 
            Get("UnBanUser");

        public static string UndefinedProvider_Name => 
            Get("UndefinedProvider_Name");

        public static string UnitAmount => 
            Get("UnitAmount");

        /// <summary>
        /// Units follows UnitAmount because 'A' (65) is lower than 's' (115) at the fifth
        /// character. The many Units… keys come after it.
        /// </summary>
        public static string Units => 
            Get("Units");

        public static string UnitsAttackPercent_CategoryDesc => 
            Get("UnitsAttackPercent_CategoryDesc");

        public static string UnitsAttackPercent_Desc => 
            Get("UnitsAttackPercent_Desc");

        public static string UnitsAttackPercent_Name => 
            Get("UnitsAttackPercent_Name");

        public static string UnitsCapacityPercent_Name => 
            Get("UnitsCapacityPercent_Name");

        public static string UnitsDefencePercent_CategoryDesc => 
            Get("UnitsDefencePercent_CategoryDesc");

        public static string UnitsDefencePercent_Desc => 
            Get("UnitsDefencePercent_Desc");

        public static string UnitsDefencePercent_Name => 
            Get("UnitsDefencePercent_Name");

        public static string UnitsHealingSpeedPercent_Name => 
            Get("UnitsHealingSpeedPercent_Name");

        /// <summary>
        /// UnitsHealthPercent_Name follows UnitsHealingSpeedPercent_Name because "Heali" and
        /// "Healt" differ at 'i' (105) against 't' (116).
        /// </summary>
        public static string UnitsHealthPercent_Name => 
            Get("UnitsHealthPercent_Name");

        public static string UnitsTrainQueueSizePercent_Name => 
            Get("UnitsTrainQueueSizePercent_Name");

        /// <summary>
        /// UnknownID follows the Units… keys because "Uni" and "Unk" differ at 'i' against 'k'.
        /// </summary>
        public static string UnknownID => 
            Get("UnknownID");

        /// <summary>
        /// Unlink precedes UnlinkAccountMessage as its prefix, and both precede Unlock because 'i'
        /// is lower than 'o'.
        /// </summary>
        public static string Unlink => 
            Get("Unlink");

        public static string UnlinkAccountMessage => 
            Get("UnlinkAccountMessage");

        public static string Unlock => 
            Get("Unlock");

        public static string UnlockJointAttackItemInfo => 
            Get("UnlockJointAttackItemInfo");

        public static string UnpackingResources => 
            Get("UnpackingResources");

        /// <summary>
        /// UpForGold and UpForRes follow UnpackingResources because "Un" is lower than "Up".
        /// </summary>
        public static string UpForGold => 
            Get("UpForGold");

        public static string UpForRes => 
            Get("UpForRes");

        /// <summary>
        /// The UpcomingLadder_ keys come after UpForRes because uppercase 'F' (70) is lower than
        /// lowercase 'c' (99) at the third character.
        /// </summary>
        public static string UpcomingLadder_Category => 
            Get("UpcomingLadder_Category");

        public static string UpcomingLadder_Desc => 
            Get("UpcomingLadder_Desc");

        public static string UpcomingLadder_Name => 
            Get("UpcomingLadder_Name");

        public static string UpcomingLadder_Timer => 
            Get("UpcomingLadder_Timer");

        /// <summary>
        /// Update closes the list because "Upc" and "Upd" differ at 'c' against 'd'. Like every
        /// member here, it returns Get's result for the key without applying anything to it.
        /// </summary>
        public static string Update => 
            Get("Update");
    }
}
