/*
 * Extension helpers that turn a KingdomCellObjectRpc into a prefab name and asset paths.
 * ToPrefabName chooses a name from the object type, the generator kind or the monster kind.
 * GetPrefabPath wraps that name in a folder chosen by the same type rules, and
 * GetPrefabResourcesPath strips the resource folder from that path. Levels in names are capped at
 * MAX_LEVEL.
 */
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;

namespace Map.Utils
{
    public static class MapUtility
    {
        /// <summary>
        /// Caps the level used in prefab names: level 7 becomes "_5", while lower levels pass
        /// through unchanged.
        /// </summary>
        private static int MAX_LEVEL = 5;

        /// <summary>
        /// Asks the global game state whether the id belongs to the player.
        /// </summary>
        public static bool IsPlayer(this UserId userId)
        {
            return Game.State.IsPlayer(userId);
        }

        /// <summary>
        /// cellObject is dereferenced at once, so passing null throws here.
        /// </summary>
        public static string ToPrefabName(this KingdomCellObjectRpc cellObject)
        {
            // ObjectType is an int cast to the enum. An undefined value formats as its number in
            // the fallback, so type 99 at level 3 gives "99_3".
            var type = (KingdomCellObjectType)cellObject.ObjectType;

            switch (type)
            {
                case KingdomCellObjectType.Monster:
                    return Game.Data.GetMonsterKindStr(cellObject.MonsterKindId);
                case KingdomCellObjectType.ResourceGenerator:
                    // Camps are resource generators with a nonzero MonsterKindId, and they are
                    // named after the monster kind plus "_camp".
                    if (!cellObject.IsCamp())
                    {
                        switch ((KingdomCellGeneratorType) cellObject.GeneratorKind)
                        {
                            // Iron, silver and gold share one prefab family; for example,
                            // GoldGenerator at level 3 gives "MetalGenerator_3".
                            case KingdomCellGeneratorType.IronGenerator:
                            case KingdomCellGeneratorType.SilverGenerator:
                            case KingdomCellGeneratorType.GoldGenerator:
                                return string.Format("MetalGenerator_{0}", 
                                    System.Math.Min(MAX_LEVEL, cellObject.ObjectLevel));
                            default: return string.Format("{0}_{1}",
                                (KingdomCellGeneratorType) cellObject.GeneratorKind,
                                System.Math.Min(MAX_LEVEL, cellObject.ObjectLevel));
                        }
                    }
                    return string.Format("{0}_camp",
                        Game.Data.GetMonsterKindStr(cellObject.MonsterKindId));
                case KingdomCellObjectType.NpcCitadel:
                    // The "00" format pads to two digits, so level 2 gives "Citadel_lv02" and
                    // level 9 gives "Citadel_lv05".
                    return string.Format("Citadel_lv{0:00}", System.Math.Min(MAX_LEVEL, cellObject.ObjectLevel));
            }

            return string.Format("{0}_{1}", type, System.Math.Min(MAX_LEVEL, cellObject.ObjectLevel));
        }

        public static bool IsCamp(this KingdomCellObjectRpc cellObject)
        {
            // Returns false for null, unlike the other helpers here.
            return cellObject != null && cellObject.ObjectType == (int) KingdomCellObjectType.ResourceGenerator && cellObject.MonsterKindId != 0;
        }

        /// <summary>
        /// Builds on ToPrefabName, so its type and camp branches must stay in step with that
        /// method's switch.
        /// </summary>
        public static string GetPrefabPath(this KingdomCellObjectRpc cellObject)
        {
            var type = (KingdomCellObjectType)cellObject.ObjectType;

            switch (type)
            {
                case KingdomCellObjectType.Monster:
                    // The monster kind string serves as both the folder name and the file name.
                    return string.Format("Assets/Kingdom/Mobs/{0}/{0}",
                        Game.Data.GetMonsterKindStr(cellObject.MonsterKindId));

                case KingdomCellObjectType.ResourceGenerator:
                    if (!cellObject.IsCamp())
                    {
                        switch ((KingdomCellGeneratorType)cellObject.GeneratorKind)
                        {
                            case KingdomCellGeneratorType.IronGenerator:
                            case KingdomCellGeneratorType.SilverGenerator:
                            case KingdomCellGeneratorType.GoldGenerator:
                                return string.Format("Assets/Kingdom/MapObjects/MetalGenerator/{0}",
                                    cellObject.ToPrefabName());
                            default: return string.Format("Assets/Kingdom/MapObjects/{0}/{1}",
                                (KingdomCellGeneratorType)cellObject.GeneratorKind,
                                cellObject.ToPrefabName());
                        }
                    }

                    return string.Format("Assets/Kingdom/MapObjects/Camp/{0}",
                    cellObject.ToPrefabName());
                case KingdomCellObjectType.NpcCitadel:
                    return string.Format("Assets/Kingdom/MapObjects/Citadel/{0}",
                                cellObject.ToPrefabName());
            }

            // The fallback uses the enum name of ObjectType as the folder name, as the file name
            // does.
            return string.Format("Assets/Kingdom/MapObjects/{0}/{1}", type,
                cellObject.ToPrefabName());
        }

        public static string GetPrefabResourcesPath(this KingdomCellObjectRpc cellObject)
        {
            // Replace removes every occurrence of the resource folder followed by a slash, not
            // just a leading one.
            return cellObject.GetPrefabPath().Replace(SettingsHelper.ResourceFolder + "/", string.Empty);
        }
    }
}
