/*
 * Loads the wind grid bit area through MapBitAreaLoader using MapWindGridHelper.FileName.
 */
using Map.Utils;

namespace Map.Providers
{
    public class MapWindGridProvider : MapBitAreaLoader
    {
        public MapWindGridProvider(GameContextProvider contextProvider) : base(MapWindGridHelper.FileName, contextProvider)
        {
        }
    }
}
