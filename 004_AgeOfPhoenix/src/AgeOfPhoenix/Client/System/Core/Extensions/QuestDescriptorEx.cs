/*
 * Builds a quest's title and description text from localized templates chosen by its trigger
 * action. Build and research templates take their keys from the QuestInfoTab of the QuestInfo
 * window, while train templates use a per-unit key; the chosen template is then filled by
 * string.Format. Only build, train and research triggers are handled; any other throws
 * ArgumentOutOfRangeException.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class QuestDescriptorEx
    {
        public static string GetLocalizedName(this QuestDescriptor @this)
        {
            switch (@this.TriggerAction)
            {
                case QuestTrigger.BuildTrigger:
                    // Level 1 selects the build template and any other level the upgrade template;
                    // the building's localized name fills {0}.
                    return string.Format(
                        ScriptLocalization.Get(
                            @this.TriggerBuilding.Level == 1 ?
                            Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateBuildNameKey
                            : Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateUpgradeNameKey
                        ),
                        @this.TriggerBuilding.BuildingType.GetLocalizedName());
                case QuestTrigger.TrainTrigger:
                    // Each unit id has its own key, and the count, formatted by ToCommaString,
                    // fills {0}.
                    return string.Format(ScriptLocalization.Get($"Quests_Train{@this.TriggerUnitId}_Name"),
                        @this.TriggerCount.ToCommaString());
                case QuestTrigger.ResearchTrigger:
                    // Wrapping the research id in an ItemId lets its localized name fill {0}.
                    return string.Format(ScriptLocalization.Get(Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateResearchNameKey),
                        new ItemId(@this.TriggerTech.ResearchId).GetLocalizedName());
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static string GetLocalizedDescription(this QuestDescriptor @this)
        {
            // Wraps values in a fixed-color rich-text span; only the train count uses it.
            var lPref = "<color=#F1E2B4>";
            var rPref = "</color>";

            switch (@this.TriggerAction)
            {
                case QuestTrigger.BuildTrigger:
                    // Chooses the template the same way as the name does, but also passes the
                    // level as {1}.
                    return string.Format(
                        ScriptLocalization.Get(
                            @this.TriggerBuilding.Level == 1 ?
                                Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateBuildDescKey
                                : Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateUpgradeDescKey
                            ),
                        @this.TriggerBuilding.BuildingType.GetLocalizedName(),
                        @this.TriggerBuilding.Level);
                case QuestTrigger.TrainTrigger:
                    // The color tags wrap only the count, so the template's text after the
                    // placeholder stays outside the colored span.
                    return string.Format(ScriptLocalization.Get($"Quests_Train{@this.TriggerUnitId}_Desc"),
                        lPref + @this.TriggerCount.ToCommaString() + rPref);
                case QuestTrigger.ResearchTrigger:
                    // The research level is passed as {1} after the name.
                    return string.Format(ScriptLocalization.Get(Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).TemplateResearchDescKey),
                         new ItemId(@this.TriggerTech.ResearchId).GetLocalizedName(), @this.TriggerTech.Level);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
