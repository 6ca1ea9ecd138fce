/*
 * Lock-cell grid loader that reuses MapBitAreaLoader with the file name from MapLockCellsHelper.
 */
using Map.Utils;

namespace Map.Providers
{
	public class MapLockCellProvider : MapBitAreaLoader
	{
		public MapLockCellProvider(GameContextProvider contextProvider) : base(MapLockCellsHelper.FileName, contextProvider)
		{
		}
	}
}
