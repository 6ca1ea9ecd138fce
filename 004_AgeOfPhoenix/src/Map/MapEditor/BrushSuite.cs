/*
 * A named set of brush prefabs of one type, each with a resource path and cell offsets. It reports
 * its size and whether a prefab path belongs to it, and treats a null array as empty.
 */
using System;
using System.Linq;

namespace Map.MapEditor {
    public class BrushSuite {
        public String Name;
        public BrushPrefab[] Prefabs;
        public BrushType Type;
        
        public int Length {
            get { return Prefabs != null ? Prefabs.Length : 0; }
        }

        public bool IsEmpty {
            get { return Prefabs == null || Prefabs.Length == 0; }
        }

        public bool Contains(String cellPrefab) {
            return !IsEmpty && Prefabs.Any(prefab => prefab.Path == cellPrefab);
        }

        public class BrushPrefab {
            public String Path;
            public Point[] Offsets;
        }

    }
}
