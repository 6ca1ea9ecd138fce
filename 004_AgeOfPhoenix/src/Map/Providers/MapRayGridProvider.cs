/*
 * Loads the ray grid bit area through MapBitAreaLoader using MapRayGridHelper.FileName.
 */
using Map.Utils;

namespace Map.Providers
{
    public class MapRayGridProvider : MapBitAreaLoader
    {
        public MapRayGridProvider(GameContextProvider contextGameProvider) : base(MapRayGridHelper.FileName, contextGameProvider)
        {
        }
    }
}
