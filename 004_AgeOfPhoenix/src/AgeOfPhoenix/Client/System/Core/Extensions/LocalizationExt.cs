/*
 * Builds localization keys by naming convention and resolves them with ScriptLocalization.Get, for
 * research, talents, buildings, languages, combat units, equipment, rarities, ladders, quests,
 * report titles, kingdoms, error messages and alliance halls. Most keys join an id, an enum name
 * or a type name with a _Name or _Desc suffix, and some add a prefix. A few helpers wrap text in
 * rich-text color tags, taking the color from a rarity, a Color or a hex string.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class LocalizationExt
    {
        public static string GetLocalizedName(this ResearchDescriptor desc)
        {
            // The key is the research id followed by _Name; the _Desc overload below uses the same
            // id.
            return ScriptLocalization.Get($"{desc.ResearchId}_Name");
        }

        public static string GetLocalizedDescription(this ResearchDescriptor desc)
        {
            return ScriptLocalization.Get($"{desc.ResearchId}_Desc");
        }

        public static string GetLocalizedName(this HeroTalentDescriptor desc)
        {
            return ScriptLocalization.Get($"{desc.TalentId}_Name");
        }

        public static string GetLocalizedDescription(this HeroTalentDescriptor desc)
        {
            return ScriptLocalization.Get($"{desc.TalentId}_Desc");
        }

        public static string GetLocalizedName(this BuildingType type)
        {
            // Concatenating an enum uses its name, so a value named Farm gives the key Farm_Name.
            return ScriptLocalization.Get(type + "_Name");
        }

        public static string GetLocalizedName(this LanguageKind kind)
        {
            return ScriptLocalization.Get(kind + "_Name");
        }

        public static string GetLocalizedLocalName(this LanguageKind kind)
        {
            return ScriptLocalization.Get(kind + "_LocalName");
        }

        public static string GetLocalizedDescription(this BuildingType type)
        {
            return ScriptLocalization.Get(type + "_Desc");
        }

        public static string GetFullLocalizedDescription(this BuildingType type)
        {
            // Joins two texts with a space. The second key puts 2 before the suffix, so Farm gives
            // Farm_Desc and Farm2_Desc.
            return ScriptLocalization.Get(type + "_Desc") + " " + ScriptLocalization.Get(type + "2_Desc");
        }

        public static string GetLocalizedName(this CombatUnitDescriptor descriptor)
        {
            // Uses the unit type's Name, so this returns the same text as the CombatUnitType
            // overload for that type.
            return ScriptLocalization.Get(descriptor.UnitType.Name + "_Name");
        }

        public static string GetLocalizedName(this CombatUnitType type)
        {
            return ScriptLocalization.Get(type.Name + "_Name");
        }

        public static string GetLocalizedDescription(this CombatUnitType type)
        {
            return ScriptLocalization.Get(type.Name + "_Desc");
        }

        public static string GetLocalizedDescription(this CombatUnitDescriptor descriptor)
        {
            return ScriptLocalization.Get(descriptor.UnitType.Name + "_Desc");
        }

        public static string GetLocalizedName(this ResearchVisualGroup category)
        {
            return ScriptLocalization.Get(category + "_Name");
        }

        public static string GetLocalizedDescription(this ResearchVisualGroup category)
        {
            return ScriptLocalization.Get(category + "_Desc");
        }

        public static string GetLocalizedName(this EquipmentDescriptor desc)
        {
            // Equipment keys are built from CroppedId, with the same suffixes as other
            // descriptors.
            return ScriptLocalization.Get($"{desc.CroppedId}_Name");
        }

        public static string GetLocalizedDescription(this EquipmentDescriptor desc)
        {
            return ScriptLocalization.Get($"{desc.CroppedId}_Desc");
        }

        /*  Item Rarity  */
        public static string GetLocalizedName(this ItemRarityKind kind)
        {
            // Rarity keys put the enum name after a Rarity_ prefix instead of before a suffix.
            return ScriptLocalization.Get($"Rarity_{kind}");
        }

        public static string GetLocalizedNameColored(this ItemRarityKind kind)
        {
            // The color comes from Game.UI.GetRarityColor, and ToRGBHex turns it into the value of
            // a rich-text color tag around the localized rarity name.
            UnityEngine.Color itemRarityColor = Game.UI.GetRarityColor(kind);
            return $"<color={itemRarityColor.ToRGBHex()}>" + ScriptLocalization.Get($"Rarity_{kind}") + "</color>";
        }

        public static string GetRarityColoredText(this ItemRarityKind kind, string text)
        {
            UnityEngine.Color itemRarityColor = Game.UI.GetRarityColor(kind);
            // Uses the same color as GetLocalizedNameColored but wraps caller text, which is not
            // localized here.
            return $"<color={itemRarityColor.ToRGBHex()}>{text}</color>";
        }

        public static string GetColoredText(this string str, UnityEngine.Color color)
        {
            return $"<color={color.ToRGBHex()}>{str}</color>";
        }

        public static string GetColoredText(this string str, string hex)
        {
            // The hex string is inserted unchanged, so it must already be a value the color tag
            // accepts, such as #FF0000.
            return $"<color={hex}>{str}</color>";
        }

        public static string GetLocalizedName(this LadderTimeKind type)
        {
            return ScriptLocalization.Get($"{type}_Name");
        }

        public static string GetLocalizedDesc(this LadderTimeKind type)
        {
            return ScriptLocalization.Get($"{type}_Desc");
        }

        public static string GetLocalizedCategory(this LadderTimeKind type)
        {
            return ScriptLocalization.Get($"{type}_Category");
        }

        public static string GetLocalizedName(this LadderParticipantKind type)
        {
            return ScriptLocalization.Get($"{type}_Name");
        }

        public static string GetLocalizedName(this LadderGoalKind type)
        {
            return ScriptLocalization.Get($"{type}_Name");
        }

        public static string GetLocalizedName(this QuestTrigger type)
        {
            // Quest trigger keys get both a Category_ prefix and a _Name suffix, for example
            // Category_BuildTrigger_Name.
            return ScriptLocalization.Get("Category_" + type + "_Name");
        }

        public static string GetLocalizedName(this PersonalReportBlocksTitles kind)
        {
            // The enum name alone is the key, with no suffix.
            return ScriptLocalization.Get(kind.ToString());
        }

        public static string GetKingdomLocalizedName(this int kingdomId)
        {
            // The space before the closing brace does not reach the output, so kingdom 3 gives
            // Kingdom3_Name.
            var key = $"Kingdom{kingdomId }_Name";

            return ScriptLocalization.Get(key);
        }

        public static string ToLocalizedString(this ErrorMessageId errorMessageId) 
        {
            // As with report titles, the enum name alone is the key.
            return  ScriptLocalization.Get(errorMessageId.ToString());
        }

        /// <summary>
        /// Keyed by the hall's numeric id, so hall 2 gives AllianceHall2_Name; GetLocalizedName
        /// reuses this key.
        /// </summary>
        public static string GetNameKey(this AllianceHallInfoCropped allianceHallInfo) =>
            $"AllianceHall{allianceHallInfo.HallId.Id}_Name";

        public static string GetLocalizedName(this AllianceHallInfoCropped allianceHallInfo) =>
            ScriptLocalization.Get(allianceHallInfo.GetNameKey());

        public static string GetLocalizedDescription(this AllianceHallInfoCropped allianceHallInfo) =>
            ScriptLocalization.Get($"AllianceHall{allianceHallInfo.HallId.Id}_Desc");

        /// <summary>
        /// Uses an AllianceHallCommon prefix with the same id, a key separate from the _Desc key
        /// above.
        /// </summary>
        public static string GetLocalizedCommonDescription(this AllianceHallInfoCropped allianceHallInfo) =>
            ScriptLocalization.Get($"AllianceHallCommon{allianceHallInfo.HallId.Id}_Desc");
    }
}
