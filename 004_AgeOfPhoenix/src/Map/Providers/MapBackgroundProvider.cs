/*
 * Supplies the 7 by 22 grid of background ids. It loads the grid once from the Resources text
 * asset and keeps it in a static field shared by every instance. When the asset is missing, it
 * builds and caches a grid with Ground_04 at each point instead, so an asset added later is not
 * picked up in the same run. AssetLake maps some ground ids to texture asset paths.
 */
using System.Collections.Generic;
using Map.Objects;
using UnityEngine;
using Map.Utils;

namespace Map.Providers
{
	public class MapBackgroundProvider
	{
	    public const string Path = "Map/Resources/Data/backgrounds.bytes";
	    public const string ResourcePath = "Data/backgrounds";
		public const int Width = 7;
		public const int Height = 22;
		private static MapBackgroundCell[,] _instance;
		public static readonly Dictionary<string, string> AssetLake = new Dictionary<string, string>() { { "Ground_01", "Assets/Map/Assets/Ground/LakesArea/Lakes_map_01_24bit.tga" }, { "Ground_02", "Assets/Map/Assets/Ground/LakesArea/Lakes_map_02_24bit.tga" }, { "Ground_03", "Assets/Map/Assets/Ground/LakesArea/Lakes_map_03_24bit.tga" }, };

		public MapBackgroundCell[,] GetBackgrounds()
		{
			if (_instance == null)
            {
                TextAsset asset = Resources.Load<TextAsset>(ResourcePath);
                if (asset == null)
                {
                    _instance = Defaults();
                }
                else
                {
                    _instance = MapBackgroundCellSerializer.FromBytes(asset.bytes);
                }
            }
            
            return _instance;
		}
        
        public MapBackgroundCell[,] Defaults()
        {
			// Indexed [x, y], with x below Width and y below Height.
			var cells = new MapBackgroundCell[Width, Height];
			for (var x = 0; x < Width; ++x)
            {
				for (var y = 0; y < Height; ++y)
                {
					cells[x, y] = new MapBackgroundCell { Id = "Ground_04", Point = new Point(x, y) };
                }
            }

            return cells;
        }
	}
}
