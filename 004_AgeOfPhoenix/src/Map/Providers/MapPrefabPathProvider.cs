/*
 * Turns map objects into resource path strings: cell contents, march bodies, lines and centres,
 * shields, tooltips and bookmarks. GetPath picks a helper from the cell's object type. Several
 * helpers turn an object level into a small index before adding it to a name. The march line and
 * centre paths both take their colour from the private GetMarchColor, which looks at owner, march
 * kind and move type. The only state is a StringBuilder that GetResourcesPrefabPath reuses and
 * clears on every call.
 */
using System.Text;
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using Utils;

namespace Map.Providers
{
    public class MapPrefabPathProvider
    {
        /// <summary>
        /// Reused buffer for GetResourcesPrefabPath. It is emptied at the start of each call, so
        /// every returned string is built only from that call's arguments.
        /// </summary>
        private readonly StringBuilder _stringBuilder;

        public MapPrefabPathProvider(GameContextProvider contextGameProvider)
        {
            _stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// monsterKind has two jobs. For Monster cells it names the monster. For ResourceGenerator
        /// cells, whether it is empty decides between a plain resource deposit and a treasure
        /// deposit. allianceHall is read only in the AllianceHall case, and objectType values
        /// without a case return null.
        /// </summary>
        public string GetPath(KingdomCellObjectType objectType, int objectLevel,
            KingdomCellGeneratorType generatorKind, string monsterKind, AllianceHallInfoCropped allianceHall)
        {
            switch (objectType)
            {
                case KingdomCellObjectType.Monster:
                    // GetMonsterPrefabPath calls ToLower on monsterKind, so a Monster cell with a
                    // null kind throws NullReferenceException.
                    return GetMonsterPrefabPath(monsterKind);
                case KingdomCellObjectType.ResourceGenerator:
                {
                    // A generator carrying any non-empty monster kind gets the shared treasure
                    // prefab. Otherwise the path is built from the generator type and level.
                    return string.IsNullOrEmpty(monsterKind)
                        ? GetResourcesPrefabPath(generatorKind, objectLevel)
                        : GetMonsterDepositPrefabPath(generatorKind, objectLevel);
                }
                case KingdomCellObjectType.UserCity:
                    return GetCityPrefabPath(objectLevel);
                case KingdomCellObjectType.AllianceHall:
                    // allianceHall is dereferenced here, so it must be non-null for AllianceHall
                    // cells. Its stored bonus kind is cast to the enum before the lookup.
                    return GetAllianceHallPath((AllianceHallBonusKind)allianceHall.AllianceHallBonusKind);
                case KingdomCellObjectType.NPC_Orcs:
                    return GetNpcOrcs(objectLevel);
                case KingdomCellObjectType.NPC_Village:
                    return GetNpcVillage(objectLevel);
                case KingdomCellObjectType.PassiveRuins:
                    return GetPassiveRuins(objectLevel);
                case KingdomCellObjectType.SatelliteCity:
                    return GetSatelliteCityPrefabPath(objectLevel);
                case KingdomCellObjectType.NpcCitadel:
                    return GetNpcCitadel();
                default:
                    return null;
            }
        }

        public string GetNpcCitadel()
        {
            return "Prefabs/Cities/Citadel_premium_01";
        }

        /// <summary>
        /// Levels 0, 1 and 2 collapse to 1, and higher levels drop by one. For example, 4 becomes 3
        /// and gives "village_lvl_03". Clamp(1, 5) then limits the index, so 7 becomes 6 and is
        /// capped at 5. A negative level also becomes 1 on the first line.
        /// </summary>
        public string GetNpcVillage(int level)
        {
            level = level <= 2 ? 1 : level - 1;
            level = level.Clamp(1, 5);
            // The literal "0" pads the single-digit index, giving names from "village_lvl_01" to
            // "village_lvl_05".
            return "village_lvl_0" + level;
        }
        
        /// <summary>
        /// Uses the same level mapping and returns the same names as GetNpcVillage, so satellite
        /// cities and NPC villages share prefabs.
        /// </summary>
        public string GetSatelliteCityPrefabPath(int level)
        {
            level = level <= 2 ? 1 : level - 1;
            level = level.Clamp(1, 5);
            return "village_lvl_0" + level;
        }

        /// <summary>
        /// Same level mapping as the village, but the result is a full path under Prefabs/Npcs.
        /// Level 3 gives "Prefabs/Npcs/OrcVillage_lvl_02".
        /// </summary>
        public string GetNpcOrcs(int level)
        {
            level = level <= 2 ? 1 : level - 1;
            level = level.Clamp(1, 5);
            return "Prefabs/Npcs/OrcVillage_lvl_0" + level;
        }

        /// <summary>
        /// The four listed bonus kinds map to short names. Any other value falls back to a folder
        /// path built from the enum value.
        /// </summary>
        public string GetAllianceHallPath(AllianceHallBonusKind bonusKind)
        {
            switch (bonusKind)
            {
                case AllianceHallBonusKind.BuildingBonusKind:
                    {
                        return "building_bonus_kind";
                    }
                case AllianceHallBonusKind.MiningSpeedBonusKind:
                    {
                        return "mining_speed_bonus_kind";
                    }
                case AllianceHallBonusKind.ResearchBonusKind:
                    {
                        return "research_bonus_kind";
                    }
                case AllianceHallBonusKind.TroopsTrainingBonusKind:
                    {
                        return "troops_training_bonus_kind";
                    }
                default:
                    {
                        // Concatenating the enum uses its ToString, which gives the member name,
                        // or the number for an undefined value.
                        return "Prefabs/AllianceHalls/" + bonusKind;
                    }
            }
        }

        /// <summary>
        /// The three alliance hall region pieces are fixed paths that take no arguments.
        /// </summary>
        public string GetAllianceHallInnerEdgePath()
        {
            return "Prefabs/AllianceHalls/Corner_inner";
        }

        public string GetAllianceHallOuterEdgePath()
        {
            return "Prefabs/AllianceHalls/Corner_outer";
        }

        public string GetAllianceHallCornerEdgePath()
        {
            return "Prefabs/AllianceHalls/Border_line";
        }

        /// <summary>
        /// Same level mapping as the villages but without zero padding. Level 4 gives
        /// "citadel_ruins_3", and levels 0 to 2 give "citadel_ruins_1".
        /// </summary>
        public string GetPassiveRuins(int level)
        {
            level = level <= 2 ? 1 : level - 1;
            level = level.Clamp(1, 5);
            return "citadel_ruins_" + level;
        }

        /// <summary>
        /// City levels are grouped in bands of five by integer division. Levels 0 to 4 give 1, 5 to
        /// 9 give 2, and 12 gives 3. Level 25 gives 6, which Clamp(1, 5) caps at 5. Negative levels
        /// such as -7 give 0, which the clamp raises to 1.
        /// </summary>
        public string GetCityPrefabPath(int cityLevel)
        {
            int level = 1 + cityLevel / 5;
            level = level.Clamp(1, 5);
            return "Prefabs/Cities/Citadel_" + level;
        }

        /// <summary>
        /// Reputation-boost and reinforcing marches reuse the trade convoy prefab. Every other
        /// kind, including ones not listed, is looked up by its own enum name.
        /// </summary>
        public string GetMarchPrefabPath(MarchKind marchKind)
        {
            switch (marchKind)
            {
                case MarchKind.ArmyMarch:
                case MarchKind.CollectResource:
                case MarchKind.ObjectMove:
                case MarchKind.HeroMarch:
                    return "Prefabs/Marches/" + marchKind;
                case MarchKind.ObjectReputationBoost:
                case MarchKind.TradeConvoyMarch:
                case MarchKind.ReinforcingMarch:
                    return "Prefabs/Marches/" + MarchKind.TradeConvoyMarch;
                default:
                    return "Prefabs/Marches/" + marchKind;
            }
        }

        /// <summary>
        /// GetMarchColor returns one of the four MarchColor values and each has a case, so the gray
        /// default only mirrors the gray branch. Other march code sees these colours only through
        /// this method and GetMarchCenterPrefabPath.
        /// </summary>
        public string GetMarchLinePrefabPath(MapMarchOwnerType ownerType, MarchKind kind, MarchMoveType moveType)
        {
            var prefabName = "MarcheLineGray";
            switch (GetMarchColor(ownerType, kind, moveType))
            {
                case MarchColor.Red:
                    prefabName = "MarcheLineRed";
                    break;
                case MarchColor.Gray:
                    prefabName = "MarcheLineGray";
                    break;
                case MarchColor.Blue:
                    prefabName = "MarcheLineBlue";
                    break;
                case MarchColor.Green:
                    prefabName = "MarcheLineGreen";
                    break;
            }

            return "Prefabs/MarcheLines/" + prefabName;
        }

        /// <summary>
        /// Uses the same colour choice as the march line, so a march's line and centre always match
        /// in colour. Only the folder and name prefix differ.
        /// </summary>
        public string GetMarchCenterPrefabPath(MapMarchOwnerType ownerType, MarchKind kind, MarchMoveType moveType)
        {
            var prefabName = "MarchCenterGray";
            switch (GetMarchColor(ownerType, kind, moveType))
            {
                case MarchColor.Red:
                    prefabName = "MarchCenterRed";
                    break;
                case MarchColor.Gray:
                    prefabName = "MarchCenterGray";
                    break;
                case MarchColor.Blue:
                    prefabName = "MarchCenterBlue";
                    break;
                case MarchColor.Green:
                    prefabName = "MarchCenterGreen";
                    break;
            }


            return "Prefabs/MarchesCenter/" + prefabName;
        }

        /// <summary>
        /// "Dragon" would give "monster_dragon". ToLower uses the current culture's casing rules.
        /// </summary>
        public string GetMonsterPrefabPath(string monsterKind)
        {
            return "monster_" + monsterKind.ToLower();
        }

        /// <summary>
        /// Only alliance halls get a shield named after their bonus kind. Every other object type
        /// shares the plain shield.
        /// </summary>
        public string GetShieldPrefabPath(KingdomCellObjectType cellObjectType,
            AllianceHallBonusKind allianceHallBonusKind)
        {
            if (cellObjectType == KingdomCellObjectType.AllianceHall)
                return "Prefabs/Shields/Shield_" + allianceHallBonusKind;
            
            return "Prefabs/Shields/Shield";
        }

        /// <summary>
        /// Every monster deposit maps to the one treasure prefab, whatever its type or level.
        /// </summary>
        public string GetMonsterDepositPrefabPath(KingdomCellGeneratorType type, int level)
        {
            return "Prefabs/Deposits/Treasure";
        }

        /// <summary>
        /// Builds "Prefabs/Deposits/{type}/{type}_{n}", using the same level mapping as the
        /// villages. A type T at level 4 gives "Prefabs/Deposits/T/T_3".
        /// </summary>
        public string GetResourcesPrefabPath(KingdomCellGeneratorType type, int level)
        {
            // Setting Length to zero drops the previous call's text but keeps the allocated
            // capacity.
            _stringBuilder.Length = 0;
            _stringBuilder.Append("Prefabs/Deposits/");
            _stringBuilder.Append(type);
            _stringBuilder.Append('/');
            _stringBuilder.Append(type);
            _stringBuilder.Append('_');
            level = level <= 2 ? 1 : level - 1;
            level = level.Clamp(1, 5);
            _stringBuilder.Append(level);

            return _stringBuilder.ToString();
        }

        public string GetMonsterHealthbarPath()
        {
            return "Prefabs/UI/MosterHealthbarTooltip";
        }

        /// <summary>
        /// Tooltips are shared between object types. All three NPC kinds use the NPC tooltip, ruins
        /// reuse the city tooltip, and satellite cities reuse the deposit tooltip. Unlisted types
        /// get null.
        /// </summary>
        public string GetTooltipPrefabPath(KingdomCellObjectType objectType)
        {
            switch (objectType)
            {
                case KingdomCellObjectType.Monster:
                    return "Prefabs/UI/MosterTooltip";
                case KingdomCellObjectType.ResourceGenerator:
                    return "Prefabs/UI/DepositTooltip";
                case KingdomCellObjectType.UserCity:
                    return "Prefabs/UI/CityTooltip";
                case KingdomCellObjectType.AllianceHall:
                    return "Prefabs/UI/AllianceHallTooltip";
                case KingdomCellObjectType.NPC_Orcs:
                    return "Prefabs/UI/NpcTooltip";
                case KingdomCellObjectType.NpcCitadel:
                    return "Prefabs/UI/NpcTooltip";
                case KingdomCellObjectType.NPC_Village:
                    return "Prefabs/UI/NpcTooltip";
                case KingdomCellObjectType.PassiveRuins:
                    return "Prefabs/UI/CityTooltip";
                case KingdomCellObjectType.SatelliteCity:
                    return "Prefabs/UI/DepositTooltip";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each of the five marker colours has its own prefab. Any other value returns null.
        /// </summary>
        public string GetBookmarkPrefabPath(KingdomMarkerType bookmarkIndex)
        {
            switch (bookmarkIndex)
            {
                case KingdomMarkerType.Blue:
                    return "marker_blue";
                case KingdomMarkerType.Green:
                    return "marker_green";
                case KingdomMarkerType.Orange:
                    return "marker_orange";
                case KingdomMarkerType.Purple:
                    return "marker_purple";
                case KingdomMarkerType.Red:
                    return "marker_red";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Internal colour choice shared by the march line and march centre lookups.
        /// </summary>
        private enum MarchColor : byte
        {
            Red,
            Blue,
            Green,
            Gray
        }

        /// <summary>
        /// Each march kind group has its own colour rules. Only army, hero and reputation-boost
        /// marches can be red, and only collect, trade and reinforcing marches can be green. Own
        /// marches are blue or green depending on the group, and anything unmatched is gray.
        /// </summary>
        private MarchColor GetMarchColor(MapMarchOwnerType ownerType, MarchKind kind, MarchMoveType moveType)
        {
            MarchColor color;
            switch (kind)
            {
                case MarchKind.ArmyMarch:
                case MarchKind.HeroMarch:
                case MarchKind.ObjectReputationBoost:
                    // The player's own combat marches are blue. Enemy ones are red only when the
                    // move type matches MoveToSelf or MoveFromSelf through Any. All other combat
                    // marches are gray.
                    if (ownerType.IsSelf())
                    {
                        color = MarchColor.Blue;
                    }
                    else if (ownerType.IsEnemy()
                             && moveType.Any(MarchMoveType.MoveToSelf, MarchMoveType.MoveFromSelf))
                    {
                        color = MarchColor.Red;
                    }
                    else
                    {
                        color = MarchColor.Gray;
                    }

                    break;
                // Object moves are never red or green: blue for the player's own, gray for
                // everyone else.
                case MarchKind.ObjectMove:
                    if (ownerType.IsSelf())
                    {
                        color = MarchColor.Blue;
                    }
                    else
                    {
                        color = MarchColor.Gray;
                    }
                    break;
                case MarchKind.CollectResource:
                case MarchKind.TradeConvoyMarch:
                case MarchKind.ReinforcingMarch:
                    // Economic marches are green for the player, and for clan members whose move
                    // type matches MoveToSelf or MoveFromSelf. Enemy economic marches stay gray
                    // rather than red.
                    if (ownerType.IsSelf()
                        || (ownerType.IsClan() && moveType.Any(MarchMoveType.MoveToSelf, MarchMoveType.MoveFromSelf)))
                    {
                        color = MarchColor.Green;
                    }
                    else
                    {
                        color = MarchColor.Gray;
                    }
                    
                    break;
                default:
                    // March kinds not listed above, and any added later, draw gray.
                    color = MarchColor.Gray;
                    break;
            }

            return color;
        }
    }
}
