/*
 * Maps game objects to sprite names and fetches each sprite through LoadExternalSprite, which
 * returns null when Game.ResourceProvider has no sprite of that name. The objects include campaign
 * acts, items, buildings, boosts, map cells, heroes, avatars and bank offers. Path-style names go
 * through LoadPreview, which keeps only the text after the last slash, so folder prefixes never
 * change which sprite is found. Because a missing sprite comes back as null, several loaders try a
 * specific name first and then fall back to a more general one. Some lookups also read Game.Data
 * or Game.State to resolve a descriptor, a city cell or a social texture before building the name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

namespace AgeOfPhoenix.Client.System.Scripts
{
    public static class IconPreloader
    {
        /// <summary>
        /// Unique or Common is chosen per item kind in LoadIcon(ItemId) and only picks the folder
        /// prefix of the path built there.
        /// </summary>
        private enum PathType
        {
            Common,
            Unique
        }

        /// <summary>
        /// The act id picks a number from the table in GetIconInde, and the sprite is "act_" plus
        /// that number.
        /// </summary>
        public static AsyncSprite LoadCampaignActImage(this CampaignActState act)
        {
            var index = GetIconInde(act);
            return LoadExternalSprite("act_" + index);
        }

        /// <summary>
        /// Only the index argument shapes the name; the chapter state itself is not read.
        /// </summary>
        public static AsyncSprite LoadCampaignChapterImage(this ChapterState chapter, int index)
        {
            return LoadExternalSprite("chapter_" + index);
        }

        /// <summary>
        /// Looks up the act id string in a fixed table and falls back to 1 for any id not in it.
        /// For example, id "14" gives 5, so LoadCampaignActImage asks for "act_5", while id "23"
        /// gives 1. The dictionary is rebuilt on every call.
        /// </summary>
        private static int GetIconInde(CampaignActState act)
        {
            var dataset = new Dictionary<string, int>
            {
                { "1", 1 },
                { "2", 1 },
                { "3", 1 },
                { "4", 1 },
                { "5", 7 },
                { "6", 2 },
                { "7", 2 },
                { "8", 2 },
                { "9", 1 },
                { "10", 1 },
                { "11", 3 },
                { "12", 1 },
                { "13", 4 },
                { "14", 5 },
                { "15", 6 },
                { "16", 8 },
                { "17", 9 },
                { "18", 1 },
                { "19", 2 },
                { "20", 11 },
                { "21", 12 },
                { "22", 6 }
            };
            int index;
            // TryGetValue sets index to 0 on a miss, which is why the miss path returns 1
            // explicitly instead of using index.
            if (dataset.TryGetValue(act.ActId.Id, out index))
            {
                return index;
            }
            return 1;
        }

        /// <summary>
        /// Level minus one, floored at 1, picks the village picture: levels 1 and 2 both give
        /// "npc_village1", level 4 gives "npc_village3".
        /// </summary>
        public static AsyncSprite LoadIcon(this RpcSatelliteData data)
        {
            return LoadExternalSprite("npc_village" + Math.Max(1, data.Level - 1));
        }

        /// <summary>
        /// Same level-to-name rule as the RpcSatelliteData overload, so both kinds of satellite
        /// data show the same picture for the same level.
        /// </summary>
        public static AsyncSprite LoadIcon(this LostSatelliteLogData data)
        {
            return LoadExternalSprite("npc_village" + Math.Max(1, data.Level - 1));
        }

        public static AsyncSprite LoadBackground(this AllianceHallInfoCropped allianceHall)
        {
            return LoadExternalSprite("a_h_wide_bg_" + allianceHall.HallId.Id);
        }

        public static AsyncSprite LoadAHPreview(this AllianceHallInfoCropped allianceHall)
        {
            return LoadExternalSprite(string.Format("ah_preview_{0}", allianceHall.HallId.Id));
        }

        public static AsyncSprite LoadAHPreview(int allianceHallId)
        {
            return LoadExternalSprite(string.Format("ah_preview_{0}", allianceHallId));
        }

        public static AsyncSprite LoadPictogram(this AllianceHallInfoCropped allianceHall)
        {
            return LoadExternalSprite("ah_pict_" + allianceHall.HallId.Id);
        }

        public static AsyncSprite LoadTabIcon(this AllianceHallInfoCropped allianceHall)
        {
            return LoadExternalSprite(allianceHall.GetTabIconName());
        }

        /// <summary>
        /// Exposed separately so callers can get the tab sprite name without loading it;
        /// LoadTabIcon loads exactly this name.
        /// </summary>
        public static string GetTabIconName(this AllianceHallInfoCropped allianceHall)
        {
            return string.Format("ah_tab_{0}", allianceHall.HallId.Id);
        }

        /// <summary>
        /// Picks the quest picture from what triggers the quest: a building at its level, a unit
        /// preview, or the research descriptor resolved through Game.Data. Any other trigger throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static AsyncSprite LoadIcon(this QuestDescriptor @this)
        {
            switch (@this.TriggerAction)
            {
                case QuestTrigger.BuildTrigger:
                    return LoadIcon(@this.TriggerBuilding.BuildingType, @this.TriggerBuilding.Level);
                case QuestTrigger.TrainTrigger:
                    return LoadExternalSprite(@this.TriggerUnitId.GetUnitIdPreviewPath());
                case QuestTrigger.ResearchTrigger:
                    return LoadIcon(Game.Data.GetDescriptorForResearch(@this.TriggerTech.ResearchId));
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Path.GetFileName drops everything up to the last slash, so "Loots/LootCommon" is looked
        /// up as the ToUnderscore form of "LootCommon". The result is null when no such sprite
        /// exists, which callers use to fall back.
        /// </summary>
        private static AsyncSprite LoadPreview(string path, bool nullError = true)
        {
            var name = Path.GetFileName(path);
            return LoadExternalSprite(name.ToUnderscore());
        }

        /// <summary>
        /// With shieldSlot set, the kind is ignored and the name is always "EquipShield"; otherwise
        /// it is "Equip" followed by the kind name.
        /// </summary>
        public static AsyncSprite LoadIcon(this EquipmentKind @this, bool shieldSlot = false)
        {
            var name = "Equip" + (shieldSlot ? "Shield" : @this.ToString());
            return LoadExternalSprite(name.ToUnderscore());
        }

        public static AsyncSprite LoadIcon(this ResearchVisualGroup category)
        {
            return LoadPreview(category.ToString());
        }

        /// <summary>
        /// A descriptor with no Icon logs an error and returns null instead of a sprite. The folder
        /// from GetIconFolderById is discarded by LoadPreview, so the lookup name is the Icon
        /// string itself.
        /// </summary>
        public static AsyncSprite LoadIcon(this ResearchDescriptor descriptor)
        {
            // This guard also keeps GetIconFolderById from indexing the first character of an
            // empty id.
            if (string.IsNullOrEmpty(descriptor.Icon))
            {
                Debug.LogError("[IconPreloader] - DG BUG. Research " + descriptor.ResearchId + " has no Icon");
                return null;
            }

            return LoadPreview((GetIconFolderById(descriptor.Icon) + "/" + descriptor.Icon));
        }

        /// <summary>
        /// Same rule as the research overload: a missing Icon logs and returns null, and otherwise
        /// the Icon string alone names the sprite.
        /// </summary>
        public static AsyncSprite LoadIcon(this HeroTalentDescriptor descriptor)
        {
            if (string.IsNullOrEmpty(descriptor.Icon))
            {
                Debug.LogError("[IconPreloader] - DG BUG. Hero Talent " + descriptor.TalentId + " has no Icon");
                return null;
            }

            return LoadPreview((GetIconFolderById(descriptor.Icon) + "/" + descriptor.Icon));
        }

        /// <summary>
        /// The name is "Building", the building type and a bucket number from
        /// MagicCitadelLevelToIconNumFormula. For example, level 10 gives bucket 3, so the name is
        /// the type name wrapped as "Building…3".
        /// </summary>
        public static AsyncSprite LoadIcon(this BuildingType building, int level = 1)
        {
            return LoadPreview("Buildings/Building" + building + MagicCitadelLevelToIconNumFormula(level));
        }

        /// <summary>
        /// Returns null when the cell or its building is missing. A building level of 0 or less is
        /// treated as 1 so the bucket formula starts at its first picture.
        /// </summary>
        public static AsyncSprite LoadIcon(this CityCellId cellId)
        {
            var cell = Game.State.City.GetCell(cellId);
            if (cell == null || cell.Building == null)
            {
                return null;
            }
            return LoadPreview("Buildings/Building" + cell.Building.BuildingType +
                               MagicCitadelLevelToIconNumFormula(cell.Building.Level > 0 ? cell.Building.Level : 1));
        }

        public static AsyncSprite LoadIcon(this InventoryItem @this)
        {
            return LoadIcon(new ItemId(@this.Itemid));
        }

        /// <summary>
        /// Chooses the sprite by item kind. Troop-like kinds use the item id string, boost kinds
        /// use the lower-cased Str, gems use the id string, and boosters go through the booster
        /// descriptor. Loot falls back to "LootCommon", and every other kind tries the cropped id
        /// with and without a small variant.
        /// </summary>
        public static AsyncSprite LoadIcon(this ItemId @this, bool preferSmallIcon = false)
        {
            PathType type = PathType.Unique;

            switch (@this.Kind)
            {
                case ItemKind.Profession:
                case ItemKind.Tier1:
                case ItemKind.Tier2:
                case ItemKind.Tier3:
                case ItemKind.Special:
                case ItemKind.Coalition:
                    return LoadTroopIcon(@this);

                case ItemKind.CombatSet:
                case ItemKind.BoostUnitsTraining:
                case ItemKind.BoostUnitsTier333:
                case ItemKind.BoostUnitsTier444:
                case ItemKind.BoostSpeedUpResourceProduction:
                case ItemKind.BoostUnitMaintenance:
                case ItemKind.BoostUnitsEfficiency:
                case ItemKind.BoostAttack:
                    // Only the lower-cased Str survives LoadPreview, so the "Unique/Boosts/"
                    // prefix does not affect the lookup.
                    return LoadPreview("Unique/Boosts/" + @this.Str.ToLower());
                case ItemKind.Gem:
                    return LoadPreview("Gems/" + @this);
                case ItemKind.Booster:
                    return LoadIcon(Game.Data.GetBooster(@this.CroppedId));
                case ItemKind.Loot:
                    // The loot-specific picture is tried first; a null result means no sprite of
                    // that name, and the shared common loot picture is used instead.
                    var preview = LoadPreview("Loots/" + @this.CroppedId, false);
                    if (preview == null) {
                        preview = LoadPreview("Loots/LootCommon");
                    }
                    return preview;

                case ItemKind.Equipment:
                case ItemKind.Severe:
                case ItemKind.Resource:
                case ItemKind.TrainingOrder:
                case ItemKind.Satellite:
                    // Common kinds only change the folder to the kind name plus "s"; goto default
                    // then runs the same two-step lookup as unique items.
                    type = PathType.Common;
                    goto default;

                default:
                    // With preferSmallIcon the first try is the cropped id plus "_small", for
                    // example "Axe_small" for an id "Axe"; without it the first try is the cropped
                    // id alone.
                    var path = string.Format("{0}/{1}{2}",
                        type == PathType.Unique ? "Unique" : @this.Kind + "s",
                        @this.CroppedId,
                        preferSmallIcon ? "_small" : string.Empty);
                    var result = LoadPreview(path, false);
                    if (result != null)
                    {
                        return result;
                    }

                    // After LoadPreview drops the folders, including the optional "Small/"
                    // segment, this second attempt looks up the plain cropped id in both cases.
                    // With preferSmallIcon set this means "Axe_small" falls back to "Axe".
                    path = string.Format("{0}/{1}{2}",
                        type == PathType.Unique ? "Unique" : @this.Kind + "s",
                        !preferSmallIcon ? "Small/" : string.Empty,
                        @this.CroppedId);
                    return LoadPreview(path);
            }
        }

        public static AsyncSprite LoadCategoryIcon(this ItemId @this)
        {
            return LoadExternalSprite("ItemCategory_" + @this.ToCategory());
        }

        /// <summary>
        /// Tries a picture named after the boost kind plus the last character of TimeStr, and falls
        /// back to the plain boost-kind icon when that sprite is missing. TimeStr must be
        /// non-empty, or the indexer throws.
        /// </summary>
        private static AsyncSprite LoadIcon(BoosterDescriptor booster)
        {
            var preview = LoadPreview("Boosts/" + booster.Value.Kind + "_" +
                                      booster.TimeStr[booster.TimeStr.Length - 1], false);
            return preview == null ? LoadIcon(booster.Value.Kind) : preview;
        }

        public static AsyncSprite LoadIcon(this BoostKind @this)
        {
            return LoadPreview("Boosts/" + @this);
        }

        /// <summary>
        /// Maps a small set of boost kinds to fixed background names; several kinds share one
        /// picture, such as both training kinds using "train_army_big". Kinds not listed get an
        /// empty name.
        /// </summary>
        public static AsyncSprite LoadBackground(this BoostKind @this)
        {
            string icon;
            switch (@this)
            {
                case BoostKind.AllianceHallNews:
                    icon = "alliance_hall_news";
                    break;
                case BoostKind.GoalPower:
                    icon = "power_goal_big";
                    break;
                case BoostKind.GoalMonster:
                    icon = "opponents_goal_big";
                    break;
                case BoostKind.GoalInvaderMonster:
                    icon = "invaders_goal_big";
                    break;
                case BoostKind.TrainingUnit:
                    icon = "train_army_big";
                    break;
                case BoostKind.GoalInfluence:
                    icon = "influence_goal_big";
                    break;
                case BoostKind.TrainingUnitVipLevel:
                    icon = "train_army_big";
                    break;
                case BoostKind.ExpeditionSendReinforcementReceive:
                    icon = "reinforcment_resived_news";
                    break;
                case BoostKind.GoalResourceProduction:
                    icon = "resources_goal_big";
                    break;
                case BoostKind.CollectResource:
                case BoostKind.CollectResource100:
                case BoostKind.CollectResource16H100:
                case BoostKind.CollectResource24H100:
                case BoostKind.CollectResource8H100:
                    icon = "resources_background";
                    break;
                case BoostKind.DefSuccess:
                    icon = "defence_success_background";
                    break;
                case BoostKind.ExpeditionSendReinforcement:
                case BoostKind.ExpeditionSendReinforcementSent:
                    icon = "reinforcment_sent_news";
                    break;
                case BoostKind.AtkSuccess:
                    icon = "attack_success_background";
                    break;
                default:
                    icon = string.Empty;
                    break;
            }

            return LoadPreview(icon);
        }

        public static AsyncSprite LoadEventIcon(this BoostKind @this)
        {
            return LoadPreview("Events/Boosts/" + @this + "_Event");
        }

        /// <summary>
        /// Lower-cases the kind name, removes "generator" and appends "Small". A kind named
        /// WoodGenerator would become "woodSmall". Only that file name reaches the lookup.
        /// </summary>
        public static AsyncSprite LoadResourceIcon(this KingdomCellGeneratorType @this)
        {
            return LoadPreview("Unique/Small/" + @this.ToString().ToLower().Replace("generator", string.Empty) +
                               "Small");
        }

        /// <summary>
        /// Level minus one, floored at 1, is the file name, so level 1 and level 2 both ask for
        /// "1". The kind argument is not read.
        /// </summary>
        public static AsyncSprite LoadInviderResourceGeneratorPreview(this KingdomCellGeneratorType @this, int level)
        {
            return LoadPreview("MapObjects/ResourceGenerator/InvaderCamp/" + Mathf.Max(level - 1, 1));
        }

        /// <summary>
        /// Same level rule as the invader-camp preview. Only the number after the last slash
        /// reaches LoadPreview's lookup, so the kind in the folder does not change the name.
        /// </summary>
        public static AsyncSprite LoadResourceGeneratorPreview(this KingdomCellGeneratorType @this, int level)
        {
            return LoadPreview("MapObjects/ResourceGenerator/" + @this + "/" + Mathf.Max(level - 1, 1));
        }

        /// <summary>
        /// A null cell object shows the empty-cell picture; otherwise the raw type and generator
        /// numbers are cast to their enums and handled by LoadKingdomCellPreview, together with the
        /// alliance hall id.
        /// </summary>
        public static AsyncSprite LoadPreview(this KingdomCellObjectRpc obj)
        {
            if (obj == null)
            {
                return LoadExternalSprite("EmptyKingdomCell");
            }
            return LoadKingdomCellPreview((KingdomCellObjectType)obj.ObjectType, (KingdomCellGeneratorType)obj.GeneratorKind,
                obj.MonsterKindId, obj.ObjectLevel, obj.AllianceHallId);
        }

        /// <summary>
        /// A null watch-tower object gives null, unlike the RPC overload. No alliance hall id is
        /// passed, so alliance hall cells seen from here also give null.
        /// </summary>
        public static AsyncSprite LoadPreview(this WatchTowerObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            return LoadKingdomCellPreview((KingdomCellObjectType)obj.ObjectType, (KingdomCellGeneratorType)obj.GeneratorKind,
                obj.MonsterKindId, obj.ObjectLevel, null);
        }

        /// <summary>
        /// NPC cells need no generator or monster kind, so fixed empty values are passed and only
        /// type and level matter.
        /// </summary>
        public static AsyncSprite LoadNpcPreview(KingdomCellObjectType type, int level)
        {
            return LoadKingdomCellPreview(type, KingdomCellGeneratorType.EmptyGenerator, 0, level, null);
        }

        /// <summary>
        /// Builds the map-cell picture from the object type. Level is first raised to at least 1,
        /// and each branch then applies its own range. Types without a case return null.
        /// </summary>
        private static AsyncSprite LoadKingdomCellPreview(KingdomCellObjectType type,
            KingdomCellGeneratorType generatorKind, int monsterKind, int level,
            AllianceHallId allianceHallId)
        {
            level = Mathf.Clamp(level, 1, int.MaxValue);
            switch (type)
            {
                case KingdomCellObjectType.Monster:
                    return LoadMonsterIcon(Game.Data.GetMonsterKindStr(monsterKind));
                case KingdomCellObjectType.ResourceGenerator:
                    string icon;
                    // Generator pictures start one level lower: cell level 1 or 2 gives picture 1,
                    // level 5 gives picture 4.
                    level = Mathf.Max(1, level - 1);
                    // A monster kind of 0 means a plain generator named by its generator kind; any
                    // other value means an invader camp, whatever the generator kind is.
                    if (monsterKind == 0)
                    {
                        icon = (generatorKind + (string.Empty) + level);
                    }
                    else
                    {
                        icon = "invader_camp" + level;
                    }
                    return LoadExternalSprite(icon);

                case KingdomCellObjectType.UserCity:
                    // One picture per five levels, clamped to 1..5: level 1 gives 1, level 7 gives
                    // 2, level 24 gives 5, and level 30 (7 before clamping) also gives 5.
                    return LoadExternalSprite(string.Format("user_city{0}", (1 + level / 5).Clamp(1, 5)));
                case KingdomCellObjectType.EmptyKingdomCell:
                    return LoadExternalSprite("EmptyKingdomCell");
                case KingdomCellObjectType.NPC_Orcs:
                    level = Mathf.Clamp(level, 1, 5);
                    return LoadExternalSprite(string.Format("npc_orcs{0}", level));

                case KingdomCellObjectType.NpcCitadel:
                    return LoadExternalSprite("npc_citadel");

                case KingdomCellObjectType.SatelliteCity:
                case KingdomCellObjectType.NPC_Village:
                    // Level is already at least 1 here, so the clamp effectively yields pictures 1
                    // to 5.
                    return LoadExternalSprite(string.Format("npc_village{0}", Mathf.Clamp(level, 0, 5)));


                case KingdomCellObjectType.AllianceHall:
                    // Without an alliance hall id there is nothing to name the preview by, so the
                    // result is null.
                    return allianceHallId == null ? null : LoadAHPreview(allianceHallId.Id);
                case KingdomCellObjectType.PassiveRuins:
                    return LoadExternalSprite(string.Format("passive_ruins{0}", Mathf.Max(1, level - 1)));

            }

            return null;
        }

        /// <summary>
        /// Picks a folder from the id prefix: "Tech" or a leading digit means Researches, "Skill"
        /// means HeroSkills, and anything else Troops. The id must be non-empty because its first
        /// character is read.
        /// </summary>
        private static string GetIconFolderById(string id)
        {
            if (id.StartsWith("Tech") || char.IsDigit(id[0]))
            {
                return "Researches";
            }

            if (id.StartsWith("Skill"))
            {
                return "HeroSkills";
            }

            return "Troops";
        }

        /// <summary>
        /// Both name helpers lower-case the language name; the flag form is reused by
        /// LoadLanguageIcon.
        /// </summary>
        public static string GetIconName(this LanguageKind @this)
        {
            return @this.ToString().ToLower() + "_flag";
        }

        public static string GetRoundIconName(this LanguageKind @this)
        {
            return "chat_widget_" + @this.ToString().ToLower();
        }

        public static AsyncSprite LoadLanguageIcon(this LanguageKind @this)
        {
            return LoadExternalSprite(GetIconName(@this));
        }

        /// <summary>
        /// Takes a raw language code string instead of the enum and applies the same "_flag"
        /// suffix.
        /// </summary>
        public static AsyncSprite LoadLanguageIcon(this string @this)
        {
            return LoadExternalSprite(@this + "_flag");
        }

        public static AsyncSprite LoadAllianceRankIcon(this AllianceMemberRank @this)
        {
            return LoadPreview("Pictograms/AllianceRank_" + @this);
        }

        public static AsyncSprite LoadAllianceRankIconShine(this AllianceMemberRank @this)
        {
            return LoadPreview("AllianceRank/AllianceRank_" + @this + "_Shine");
        }

        public static AsyncSprite LoadEventMonsterIcon(this string @this)
        {
            return LoadPreview("Events/Monsters/" + @this + "_Event");
        }

        public static AsyncSprite LoadMonsterIcon(this string @this)
        {
            return LoadPreview("MapObjects/Monster/" + @this);
        }

        /// <summary>
        /// Keeps only the part before the first underscore, so "orc_3" asks for "orc_big"; a name
        /// without an underscore is used whole.
        /// </summary>
        public static AsyncSprite LoadMonsterIconBig(this string @this)
        {
            var filename = @this;
            if (filename.Contains("_"))
                filename = filename.Substring(0, filename.IndexOf("_"));

            return LoadPreview("MapObjects/Monster_big/" + filename + "_big");
        }

        public static AsyncSprite LoadMonsterBackgroundBig(this BiomeZoneEnum @this)
        {
            // Each biome, UndefinedBiome too, loads the background of its own name.
            var monsterKind = @this == BiomeZoneEnum.UndefinedBiome ? BiomeZoneEnum.UndefinedBiome.ToString() : @this.ToString();
            return LoadPreview("MapObjects/Monster_big_background/" + monsterKind);
        }

        /// <summary>
        /// Unlike the big preview, this uses the goal kind name alone, converted with ToUnderscore,
        /// with no suffix or folder.
        /// </summary>
        public static AsyncSprite LoadEventIcon(this LadderGoalKind @this)
        {
            return LoadExternalSprite(@this.ToString().ToUnderscore());
        }

        public static AsyncSprite LoadEventBigPreview(this LadderGoalKind @this)
        {
            return LoadPreview("Events/Big/" + @this + "Big");
        }

        public static AsyncSprite LoadIcon(this CombatUnitKind @this)
        {
            return LoadPreview(@this.ToString());
        }

        public static AsyncSprite LoadIcon(this CombatUnitType combatUnitType, bool big = false)
        {
            return LoadPreview(big ? combatUnitType.GetBigPreviewPath() : combatUnitType.GetPreviewPath());
        }

        /// <summary>
        /// Troop sprites are named by the item id string itself, with "Big" appended for the large
        /// version.
        /// </summary>
        public static AsyncSprite LoadTroopIcon(this ItemId id, bool big = false)
        {
            return LoadPreview(id + (big ? "Big" : string.Empty));
        }

        /// <summary>
        /// Prefers the user's "fb" social id when the list holds one, otherwise uses SocialId.
        /// OnLoad is called only when the chosen id starts with "fb" and the texture arrives.
        /// </summary>
        public static void LoadSocialAvatar(this UserInfoCropped user, Action<Sprite> OnLoad)
        {
            var id = user.SocialId;
            int index = user.GetSocialIdsIndex( "fb", false);
            if (index >= 0)
            {
                id = user.SocialIds[index];
            }

            if (id.StartsWith("fb"))
            {
                Game.State.SocialManager.GetSocialTexture2D(id, (tex, strId) =>
                {
                    // The callback checks that the returned id matches the one requested, so a
                    // texture delivered for a different id is ignored.
                    if (id == strId)
                    {
                        // The sprite covers the whole texture with its pivot at the centre.
                        OnLoad(Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), Vector2.one * 0.5f));
                    }
                });
            }
        }

        public static AsyncSprite LoadAvatar(this UserInfoCropped user, bool smallAvatar = false)
        {
            return LoadAvatar(user.UserAvatarInfo, smallAvatar);
        }

        public static AsyncSprite LoadSmallAvatar(this UserInfoCropped user)
        {
            return LoadAvatar(user.UserAvatarInfo, true);
        }

        /// <summary>
        /// A null avatar info gives null. The avatar number is cast to UserAvatarKind, and its
        /// name, with "_small" when asked, becomes the sprite name.
        /// </summary>
        public static AsyncSprite LoadAvatar(this UserAvatarInfo avatarInfo, bool small = false)
        {
            return avatarInfo == null
                ? null
                : LoadExternalSprite(((UserAvatarKind)(int)avatarInfo.Avatar + (small ? "_small" : string.Empty))
                    .ToUnderscore());
        }

        /// <summary>
        /// Hero skin numbers are cast to HeroKind, so skin and hero kind share one numbering; both
        /// hero overloads then use the kind's "Avatar" sprite.
        /// </summary>
        public static AsyncSprite LoadHeroAvatar(this HeroInfo hero)
        {
            return LoadHeroAvatar((HeroKind)(int)hero.SkinInfo.Skin);
        }

        public static AsyncSprite LoadHeroAvatar(this IHeroInfo hero)
        {
            return LoadHeroAvatar((HeroKind)(int)hero.SkinInfo.Skin);
        }

        public static AsyncSprite LoadHeroAvatar(this HeroKind skin)
        {
            return LoadExternalSprite(skin + "Avatar");
        }

        /// <summary>
        /// Cuts the kind name before "Male", else before "Female", else keeps it whole, then
        /// appends "Icon". For example, WarriorFemale has no "Male" (the search is case-sensitive),
        /// cuts at "Female" and asks for "WarriorIcon".
        /// </summary>
        public static AsyncSprite LoadHeroClassIcon(this HeroKind skin)
        {
            var endClassType = skin.ToString().IndexOf("Male");
            if (endClassType < 0)
            {
                endClassType = skin.ToString().IndexOf("Female");
            }
            if (endClassType < 0)
            {
                endClassType = skin.ToString().Length;
            }
            var classType = skin.ToString().Substring(0, endClassType);
            return LoadExternalSprite(classType + "Icon");
        }

        public static AsyncSprite LoadHeroSkin(this HeroInfo hero)
        {
            return LoadHeroSkin((HeroKind)(int)hero.SkinInfo.Skin);
        }

        public static AsyncSprite LoadHeroSkin(this HeroKind skin)
        {
            return LoadExternalSprite(skin + "Skin");
        }

        /// <summary>
        /// UndefinedBundleType has no icon, and an unknown bundle type throws.
        /// </summary>
        public static AsyncSprite LoadIcon(this BankOffer offer)
        {
            switch (offer.BundleType2)
            {
                case BankBundleType2.UndefinedBundleType:
                    return null;
                case BankBundleType2.MilitaryBundle:
                    return LoadPreview("Bundles/military_bundle");
                case BankBundleType2.CraftBundle:
                    return LoadPreview("Bundles/craft_bundle");
                case BankBundleType2.EconomyBundle:
                    return LoadPreview("Bundles/economy_bundle");
                case BankBundleType2.GeneralBundle:
                    return LoadPreview("Bundles/general_bundle");
                case BankBundleType2.BoosterBundle:
                    return LoadPreview("Bundles/booster_bundle");
                case BankBundleType2.GoldBundle:
                    return LoadPreview("Bundles/gold_bundle");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Picks one of five pack pictures by gold amount using strict thresholds. 100000 gives
        /// Goldpack5, exactly 40000 gives Goldpack3, 20001 gives Goldpack3, and 5000 or less gives
        /// Goldpack1.
        /// </summary>
        public static AsyncSprite LoadGoldPackIcon(this BankOffer offer)
        {
            if (offer.GoldPackGold > 80 * 1000)
            {
                return LoadPreview("Bundles/Goldpack5");
            }
            if (offer.GoldPackGold > 40 * 1000)
            {
                return LoadPreview("Bundles/Goldpack4");
            }
            if (offer.GoldPackGold > 20 * 1000)
            {
                return LoadPreview("Bundles/Goldpack3");
            }
            if (offer.GoldPackGold > 5 * 1000)
            {
                return LoadPreview("Bundles/Goldpack2");
            }
            return LoadPreview("Bundles/Goldpack1");
        }

        public static AsyncSprite LoadIcon(this ReportIconType type)
        {
            return LoadPreview("Pictograms/PersonalReports/" + type);
        }

        /// <summary>
        /// Prefixes the league number with "League0", so 3 gives "League03" and 12 gives
        /// "League012".
        /// </summary>
        public static AsyncSprite LoadIcon(this LeagueType type)
        {
            return LoadPreview("leagues/League0" + (int)type);
        }

        /// <summary>
        /// Every loader ends here. The name is converted with ToUnderscore and checked with
        /// HasSprite first, so a missing sprite yields null rather than a call to GetSprite.
        /// </summary>
        public static AsyncSprite LoadExternalSprite(string spriteName)
        {
            var name = spriteName.ToUnderscore();
            if (!Game.ResourceProvider.HasSprite(name))
                return null;

            return Game.ResourceProvider.GetSprite(name);
        }

        /// <summary>
        /// Divides the level by 4.9, truncates, and adds 1 while the result is below 5. Level 1 or
        /// 4 gives 1, level 5 gives 2, level 10 gives 3, and levels 20 to 29 give 5. Level 30 gives
        /// 6, so the result keeps growing past 5.
        /// </summary>
        public static int MagicCitadelLevelToIconNumFormula(int citadelLevel)
        {
            var number = (int)(citadelLevel / 4.9f);
            if (number < 5)
                number++;
            return number;
        }

        /// <summary>
        /// The VIP level number goes straight into the name, so level 3 asks for "vip_level_3".
        /// </summary>
        public static AsyncSprite LoadVipLevelIcon(this UInt32 vipLevel)
        {
            return LoadExternalSprite(string.Format("vip_level_{0}", vipLevel));
        }

        public static AsyncSprite LoadAllianceRankSmallIcon(this AllianceMemberRank rank)
        {
            // General and Rookie have no small rank icon and give null; other ranks use their
            // lower-cased name.
            if (rank == AllianceMemberRank.General || rank == AllianceMemberRank.Rookie)
                return null;

            return LoadExternalSprite(string.Format("rank_{0}_small", rank.ToString().ToLower()));
        }
    }
}
