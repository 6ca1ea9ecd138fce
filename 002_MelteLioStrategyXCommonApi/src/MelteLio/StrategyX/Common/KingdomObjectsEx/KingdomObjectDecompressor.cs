/*
 * Reverses KingdomObjectCompressor for one CompressedKingdomObjectsResponse. Alliance fields hold
 * -1 or an index into the response's AllianceIds and AllianceInfos lists. Decompress maps each
 * index back to the id, and -1 back to null. Plain fields are copied across unchanged into a
 * KingdomCellObjectRpc. The instance only reads the source, so any number of objects from that
 * response can be decompressed with it, in any order.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.KingdomObjectsEx
{
    public class KingdomObjectDecompressor
    {
        private readonly CompressedKingdomObjectsResponse _source;

        public KingdomObjectDecompressor(CompressedKingdomObjectsResponse source)
        {
            _source = source;
        }

        public KingdomCellObjectRpc Decompress(CompressedKingdomCellObject compressedObject)
        {
            if (compressedObject == null)
                return null;

            // An object whose type is None counts as an empty cell and yields null, just like a
            // null input.
            if (compressedObject.ObjectType == KingdomObjectType.None)
                return null;

            // ContextAllianceInfoCropped takes the first non-null info among the city, march and
            // conqueror alliances, in that order. An index with a null placeholder in
            // AllianceInfos falls through to the next one, and the result is null if none has
            // info.
            return new KingdomCellObjectRpc
            {
                ObjectType = compressedObject.ObjectType,
                ObjectLevel = compressedObject.ObjectLevel,

                MonsterKindId = compressedObject.MonsterKindId,
                MonsterHealth = compressedObject.MonsterHealth,

                GeneratorKind = compressedObject.GeneratorKind,

                CityName = compressedObject.CityName,
                CityAllianceId = DecompressAllianceId(compressedObject.CityAllianceId),

                MarchId = compressedObject.MarchId,
                MarchAllianceId = DecompressAllianceId(compressedObject.MarchAllianceId),
                
                AllianceHallId = compressedObject.AllianceHallId,
                AllianceHallConqueror = DecompressAllianceId(compressedObject.AllianceHallConqueror),
                AllianceHallBonusKind = compressedObject.AllianceHallBonusKind,
                ContextAllianceInfoCropped = DecompressAllianceInfo(compressedObject.CityAllianceId)
                                             ?? DecompressAllianceInfo(compressedObject.MarchAllianceId)
                                             ?? DecompressAllianceInfo(compressedObject.AllianceHallConqueror),

                ShouldShowCityShield = compressedObject.ShouldShowCityShield,
                LastAttackData = compressedObject.LastAttackData,
                IsMyNpc = compressedObject.IsMyNpc,

                SatelliteData = compressedObject.SatelliteData,
                RuinsData = compressedObject.RuinsData,

                CityOwnerId = compressedObject.CityOwnerId
            };
        }

        /// <summary>
        /// The index must be -1 or within AllianceIds; any other value makes the list indexer
        /// throw.
        /// </summary>
        private AllianceId DecompressAllianceId(int allianceId)
        {
            return allianceId == -1 ? null : _source.AllianceIds[allianceId];
        }

        /// <summary>
        /// Returns whatever sits at the index in AllianceInfos, which is null if the placeholder
        /// added by the compressor was never filled.
        /// </summary>
        private AllianceInfoCropped DecompressAllianceInfo(int allianceId)
        {
            return allianceId == -1 ? null : _source.AllianceInfos[allianceId];
        }
    }
}
