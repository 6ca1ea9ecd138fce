/*
 * Loads the tornado grid bit area through MapBitAreaLoader using MapTornadoGridHelper.FileName.
 */
using Map.Utils;

namespace Map.Providers
{
    public class MapTornadoGridProvider : MapBitAreaLoader
    {
        public MapTornadoGridProvider(GameContextProvider contextProvider) : base(MapTornadoGridHelper.FileName, contextProvider)
        {
        }
    }
}
