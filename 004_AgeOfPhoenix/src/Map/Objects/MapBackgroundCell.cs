/*
 * Ties a background id string to its grid point.
 */
namespace Map.Objects
{
	public class MapBackgroundCell
	{
		public string Id;
		public Point Point;
	}
}
