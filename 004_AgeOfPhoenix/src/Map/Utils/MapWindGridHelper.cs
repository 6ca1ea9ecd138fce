using Map.Objects;
using Map.Serializers;
using System.Diagnostics;
using System.IO;
using UnityEngine;

namespace Map.Utils
{
    public class MapWindGridHelper
    {
        /// <summary>
        /// Saves a BitArea to map_wind_grid.bytes under streaming assets, and only in UNITY_EDITOR
        /// builds. It can also read the file back synchronously.
        /// </summary>
        public static readonly string FileName = "map_wind_grid.bytes";

        [Conditional("UNITY_EDITOR")]
        public static void SaveToStreamingAssets(BitArea lockCells)
        {
            File.WriteAllBytes(Path.Combine(
                Application.streamingAssetsPath,
                FileName),
                MapBitAreaSerializer.ToBytes(lockCells.Width, lockCells.Height, lockCells.Array));
        }

        /// <summary>
        /// Returns null when the file does not exist; otherwise it reads all bytes at once and
        /// deserializes them on the calling thread.
        /// </summary>
        public static BitArea ReadFromStreamingAssets()
        {
            var path = Path.Combine(
                Application.streamingAssetsPath,
                FileName);

            if (File.Exists(path))
            {
                var bytes = File.ReadAllBytes(path);

                return MapBitAreaSerializer.FromBytes(bytes);
            }

            return null;
        }
    }
}
