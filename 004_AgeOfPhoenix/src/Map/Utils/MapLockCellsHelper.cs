/*
 * Writes a BitArea's width, height and bit array to map_lock_cells.bytes under streaming assets.
 * Calls to it are compiled only where UNITY_EDITOR is defined.
 */
using Map.Objects;
using Map.Serializers;
using Map.View;
using System.Diagnostics;
using System.IO;
using UnityEngine;

namespace Map.Utils
{
    public class MapLockCellsHelper
    {
        public static readonly string FileName = "map_lock_cells.bytes";

        [Conditional("UNITY_EDITOR")]
        public static void SaveToStreamingAssets(BitArea lockCells)
        {
            File.WriteAllBytes(Path.Combine(
                Application.streamingAssetsPath,
                FileName),
                MapBitAreaSerializer.ToBytes(lockCells.Width, lockCells.Height, lockCells.Array));
        }
    }
}
