/*
 * Asset storing a decor cell grid: its width, height and cells.
 */
using Map.Objects;
using UnityEngine;

namespace Map {
    [System.Serializable()]
    public class MapGridSaveData : ScriptableObject {
        public int Width;
        public int Height;
        public DecorCell[] Cells;
    }
}
