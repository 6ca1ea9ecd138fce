/*
 * Loads the snow grid bit area through MapBitAreaLoader using MapSnowGridHelper.FileName.
 */
using Map.Utils;

namespace Map.Providers
{
    public class MapSnowGridProvider : MapBitAreaLoader
    {
        public MapSnowGridProvider(GameContextProvider contextGameProvider) : base(MapSnowGridHelper.FileName, contextGameProvider)
        {
        }
    }
}
