/*
 * Serializes decor cells together with the map width and height into map_decor.bytes under the
 * streaming-assets folder. Because of Conditional("UNITY_EDITOR"), calls to it are removed from
 * builds that do not define that symbol.
 */
using System.Diagnostics;
using System.IO;
using Map.Objects;
using Map.Serializers;
using Map.View;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Map.Utils
{
    public class MapDecorCellsHelper
    {
        public static readonly string FileName = "map_decor.bytes";

        [Conditional("UNITY_EDITOR")]
        public static void SaveToStreamingAssets(DecorCell[] cells, short width, short height)
        {
            File.WriteAllBytes(Path.Combine(
                Application.streamingAssetsPath,
                FileName),
                MapDecorCellSerializer.ToBytes(cells, width, height));
        }
    }
}
