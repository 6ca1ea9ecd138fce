/*
 * Plain record pairing a map cell with a marker type and comment.
 */
using MelteLio.StrategyX.Common.Api;
using Map.Utils;

namespace Map.Objects
{
	public class Bookmark
	{
		public MapPoint Cell;
		public KingdomMarkerType Index;
		public string Comment; 
	}
}
