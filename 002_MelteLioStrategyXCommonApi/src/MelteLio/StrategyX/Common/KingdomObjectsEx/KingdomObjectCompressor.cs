/*
 * Converts kingdom cell objects into a compact form for a CompressedKingdomObjectsResponse. Each
 * AllianceId is replaced by an index into the response's shared AllianceIds list, so an alliance
 * appearing on many cells is stored once. AllianceInfos gets a null placeholder at the same index.
 * One instance accumulates this alliance table across all Compress calls, so all objects
 * compressed for one response must share the instance. Compress only returns the object; callers
 * add rows through Rows, which is the response's own list. KingdomObjectDecompressor reverses the
 * mapping with the same response.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.KingdomObjectsEx
{
    public class KingdomObjectCompressor
    {
        private readonly CompressedKingdomObjectsResponse _result;

        /// <summary>
        /// Maps each alliance already seen to its position in the response's AllianceIds; lookups
        /// rely on AllianceId equality and hashing.
        /// </summary>
        private readonly Dictionary<AllianceId, int> _alliancesIndex = new Dictionary<AllianceId, int>();

        public KingdomObjectCompressor()
        {
            _result = new CompressedKingdomObjectsResponse()
            {
                Rows = new List<CompressedKingdomObjectsRow>()
            };
        }

        public List<CompressedKingdomObjectsRow> Rows
        {
            get { return _result.Rows; }
        }

        public CompressedKingdomObjectsResponse Result
        {
            get { return _result; }
        }

        public CompressedKingdomCellObject Compress(KingdomCellObject cellObject, UserId cityOwnerId, bool isAttackImmune, bool isMyNpc)
        {
            // A null cell maps to a null compressed cell.
            if (cellObject == null)
                return null;

            // Alliance indexes are -1 when they do not apply: the city alliance is kept only for
            // City objects, the march alliance only when MarchId is set, and the conqueror only
            // for AllianceHall objects. A null id also gives -1.
            return new CompressedKingdomCellObject
            {
                ObjectType = cellObject.ObjectType,
                ObjectLevel = cellObject.ObjectLevel,

                MonsterKindId = cellObject.MonsterKindId,
                MonsterHealth = cellObject.MonsterHealth,

                GeneratorKind = cellObject.GeneratorKind,

                CityName = cellObject.CityName,
                CityOwnerId = cityOwnerId,
                CityAllianceId = cellObject.ObjectType == KingdomObjectType.City ? CompressAllianceId(cellObject.CityAllianceId) : -1,

                MarchId = cellObject.MarchId,
                MarchAllianceId = cellObject.MarchId != null ? CompressAllianceId(cellObject.MarchAllianceId) : -1,
                ShouldShowCityShield = isAttackImmune,
                AllianceHallId = cellObject.AllianceHallId,
                AllianceHallConqueror = cellObject.ObjectType == KingdomObjectType.AllianceHall ? CompressAllianceId(cellObject.AllianceHallConqueror) : -1,
                AllianceHallBonusKind = cellObject.AllianceHallBonusKind,
                LastAttackData = cellObject.LastAttackData,
                IsMyNpc = isMyNpc,
                SatelliteData = SatelliteDataEx.Compress(cellObject.SatelliteData),
                RuinsData = PassiveRuinsDataEx.Compress(cellObject.RuinsData)
            };
        }

        /// <summary>
        /// On first sight, an id is appended and gets the next index. For example, alliances A, B,
        /// A compress to 0, 1, 0.
        /// </summary>
        private int CompressAllianceId(AllianceId allianceId)
        {
            if (allianceId == null)
                return -1;

            int index;
            if (_alliancesIndex.TryGetValue(allianceId, out index))
            {
                return index;
            }

            _result.AllianceIds.Add(allianceId);
            // Keeps AllianceInfos index-aligned with AllianceIds so the decompressor can read both
            // lists at the same index.
            _result.AllianceInfos.Add(null);

            index = _result.AllianceIds.Count - 1;

            _alliancesIndex[allianceId] = index;

            return index;
        }
    }
}
