using Map.Utils;
using MelteLio.StrategyX.Common.Api;

namespace Map.Objects
{
	/// <summary>
	/// One non-empty cell of a kingdom area answer: where it is and what stands on it.
	/// </summary>
	public class CellData
	{
		public MapPoint Point;
		public KingdomCellObjectRpc Data;
	}
}
