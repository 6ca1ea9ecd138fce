/*
 * Turns a kingdom map cell object into what the UI shows: a localization key chosen by object
 * type, the localized name and description, preview and big icons, a spine prefab, a biome
 * background, and a test of whether two objects look the same. GetName resolves most keys through
 * GetNameKey and I2 localization. The icon methods pass kind names or the whole object to
 * IconPreloader. Object types outside the switches fall back to the wasteland key and description.
 */
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using AsyncPrefab = UnityEngine.AsyncPrefab;
using AsyncSprite = UnityEngine.AsyncSprite;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class KingdomCellObjectClientEx
    {
        /// <summary>
        /// Returns a localization key rather than display text, except for a user city with a name,
        /// where the name itself comes back. A null object or an unlisted type yields "westeland".
        /// </summary>
        public static string GetNameKey(this KingdomCellObjectRpc cellObj)
        {
            if (cellObj != null)
                switch ((KingdomCellObjectType) cellObj.ObjectType)
                {
                    case KingdomCellObjectType.Monster:
                        // NPC monsters share one ruins-NPC key instead of their own kind string.
                        if (Game.Data.IsNpcMonster(cellObj.MonsterKindId))
                            return "C_RuinsNpc_Name";

                        return Game.Data.GetMonsterKindStr(cellObj.MonsterKindId);
                    case KingdomCellObjectType.ResourceGenerator:
                        // A MonsterKindId of zero marks a plain generator, whose key is its
                        // generator enum name. Any other id means a monster camp.
                        if (cellObj.MonsterKindId == 0)
                            return ((KingdomCellGeneratorType) cellObj.GeneratorKind).ToString();

                        return "monster_camp_title";
                    case KingdomCellObjectType.UserCity:
                        return string.IsNullOrEmpty(cellObj.CityName) ? "UserCity" : cellObj.CityName;
                    case KingdomCellObjectType.NPC_Village:
                        return "C_FriendVillageNpc_Name";
                    case KingdomCellObjectType.NPC_Orcs:
                        return "C_OrcVillageNpc_Name";
                    case KingdomCellObjectType.NpcCitadel:
                        return "C_CitadelNpc_Name";
                    case KingdomCellObjectType.PassiveRuins:
                        // Ruins get the unnamed title when they are an NPC, have no name, or have
                        // a name containing "NPC". Otherwise the key is Ruins_Name, which GetName
                        // fills with the city name.
                        return cellObj.IsNpc || (string.IsNullOrEmpty(cellObj.CityName)) || cellObj.CityName.Contains("NPC")?"UnnamedRuins_Title":"Ruins_Name";
                    case KingdomCellObjectType.SatelliteCity:
                        return "Satellite_Name";
                }
            return "westeland";
        }

        /// <summary>
        /// User cities show their own name or the localized UserCity text, and alliance halls take
        /// their name from AllianceHallManager. Every other case, including a null object,
        /// localizes the key from GetNameKey.
        /// </summary>
        public static string GetName(this KingdomCellObjectRpc cellObj)
        {
            if (cellObj != null && cellObj.ObjectType == (int) KingdomCellObjectType.UserCity)
                return string.IsNullOrEmpty(cellObj.CityName) ? I2.Loc.ScriptLocalization.UserCity : cellObj.CityName;

            if (cellObj != null && cellObj.ObjectType == (int) KingdomCellObjectType.AllianceHall)
                return Assets.System.Core.Game.State.AllianceHallManager.GetAllianceHallInfo(cellObj.AllianceHallId).Info.GetLocalizedName();
            if (cellObj != null && cellObj.ObjectType == (int)KingdomCellObjectType.PassiveRuins)
            {
                if (!cellObj.IsNpc && cellObj.CityName!="NPC" && !string.IsNullOrEmpty(cellObj.CityName))
                {
                    // The Ruins_Name text receives the city name through its {0} placeholder.
                    return string.Format(I2.Loc.ScriptLocalization.Get(cellObj.GetNameKey()), cellObj.CityName);
                }

                return I2.Loc.ScriptLocalization.Get(cellObj.GetNameKey());
            }
            return I2.Loc.ScriptLocalization.Get(cellObj.GetNameKey());
        }

        public static AsyncSprite GetIcon(this MonsterBattleReport report)
        {
            string monsterObjectTypeStr = Assets.System.Core.Game.Data.GetMonsterKindStr(report.MonsterKindId);
            return Client.System.Scripts.IconPreloader.LoadMonsterIcon(monsterObjectTypeStr);
        }
        
        public static AsyncSprite GetIcon(this KingdomCellObjectRpc cellObj)
        {
            return Client.System.Scripts.IconPreloader.LoadPreview(cellObj);
        }

        public static AsyncSprite GetBigIcon(this KingdomCellObjectRpc cellObj)
        {
            // Only monsters have a big icon; every other type returns null, so callers must handle
            // a missing sprite.
            if (cellObj.ObjectType == (int) KingdomCellObjectType.Monster)
            {
                if (Game.Data.IsNpcMonster(cellObj.MonsterKindId))
                {
                    // Every NPC monster shows the big icon of monster kind 1 instead of its own
                    // kind.
                    return Client.System.Scripts.IconPreloader.LoadMonsterIconBig(Game.Data.GetMonsterKindStr(1));
                }
                return Client.System.Scripts.IconPreloader.LoadMonsterIconBig(Game.Data.GetMonsterKindStr(cellObj.MonsterKindId));
            }

            return null;
        }

        public static AsyncPrefab GetMonsterSpinePrefab(this KingdomCellObjectRpc cellObj)
        {
            // Only the part of the kind string before the first underscore names the prefab,
            // lowercased: "Abc_Def" becomes "abc_spine".
            string monsterKind = Game.Data.GetMonsterKindStr(cellObj.MonsterKindId).Split('_').FirstOrDefault();
            return Game.ResourceProvider.GetPrefab(monsterKind.ToLower() + "_spine");
        }
        
        public static AsyncSprite GetBigBackground(this KingdomCellObjectRpc cellObj)
        {
            if (cellObj.ObjectType != (int) KingdomCellObjectType.Monster)
            {
                return null;
            }
            // The biome comes from the monster descriptor for this kind at the object's level, so
            // it depends on both values.
            var bioms = (BiomeZoneEnum) Game.Data.GetMonsterDescriptor(cellObj.MonsterKindId, cellObj.ObjectLevel).BiomeZone;
            
            return Client.System.Scripts.IconPreloader.LoadMonsterBackgroundBig(bioms);
        }

        /// <summary>
        /// Follows the same type switch as GetNameKey but returns localized text directly, and it
        /// reads ObjectType with no null check.
        /// </summary>
        public static string GetDescription(this KingdomCellObjectRpc cellObj)
        {
            switch ((KingdomCellObjectType) cellObj.ObjectType)
            {
                case KingdomCellObjectType.Monster:
                    if (Game.Data.IsNpcMonster(cellObj.MonsterKindId))
                    {
                        return I2.Loc.ScriptLocalization.C_RuinsNpc_Desc;
                    }

                    return I2.Loc.ScriptLocalization.invader_description;
                case KingdomCellObjectType.ResourceGenerator:
                    // Plain generators build their description key from the generator enum name
                    // plus "_description".
                    if (cellObj.MonsterKindId == 0)
                        return
                            I2.Loc.ScriptLocalization.Get((KingdomCellGeneratorType)cellObj.GeneratorKind + "_description");
                    
                    return I2.Loc.ScriptLocalization.monster_camp_description;
                case KingdomCellObjectType.UserCity:
                    return I2.Loc.ScriptLocalization.user_city_description;
                case KingdomCellObjectType.NPC_Orcs:
                    return I2.Loc.ScriptLocalization.C_OrcVillageNpc_Desc;
                case KingdomCellObjectType.NPC_Village: 
                    return I2.Loc.ScriptLocalization.C_FriendVillageNpc_Desc;
                case KingdomCellObjectType.NpcCitadel:
                    return I2.Loc.ScriptLocalization.Get("C_CitadelNpc_Desc");
                case KingdomCellObjectType.PassiveRuins:
                    return I2.Loc.ScriptLocalization.Ruins_Desc;
                case KingdomCellObjectType.SatelliteCity:
                    return I2.Loc.ScriptLocalization.Satellite_Desc;
            }
            return I2.Loc.ScriptLocalization.Westeland_description;
        }

        /// <summary>
        /// Two null references are equal and a single null is not. Otherwise only the listed fields
        /// count, so differences in fields such as IsNpc or AllianceHallId are ignored.
        /// </summary>
        public static bool EqualsVisualTo(this KingdomCellObjectRpc cellObj, KingdomCellObjectRpc otherCellObj)
        {
            if (ReferenceEquals(cellObj, otherCellObj))
                return true;
            if (cellObj == null || otherCellObj == null)
                return false;
            return cellObj.ObjectType == otherCellObj.ObjectType &&
                   cellObj.GeneratorKind == otherCellObj.GeneratorKind &&
                   cellObj.MonsterKindId == otherCellObj.MonsterKindId &&
                   cellObj.MonsterHealth == otherCellObj.MonsterHealth &&
                   cellObj.ObjectLevel == otherCellObj.ObjectLevel &&
                   cellObj.CityAllianceId == otherCellObj.CityAllianceId &&
                   cellObj.CityName == otherCellObj.CityName &&
                   cellObj.MarchId == otherCellObj.MarchId;
        }
    }
}
