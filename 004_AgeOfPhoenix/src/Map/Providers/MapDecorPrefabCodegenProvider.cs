/*
 * Holds a decor grid sized by the Width and Height constants and returns a cell's prefab path, or
 * null where no cell is set.
 */
using Map.Objects;

namespace Map.Providers
{
	public class MapDecorPrefabCodegenProvider
	{
		private const int Width = 0;
		private const int Height = 0;

		private readonly DecorCell[,] _map = new DecorCell[Width, Height];

		public DecorCell[,] Grid
		{
			get { return _map; }
		}

		public string GetPath(int x, int y)
		{
            var cell = _map[x, y];
			return cell != null ? cell.Prefab : null;
		}
	}
}
