/*
 * Named group of decor component prefabs; the name defaults to "Suite".
 */
using System;
using Map.View.Components;

namespace Map.View {
    [Serializable]
    public class MapDecorPrefabSuite {
        public String Name = "Suite";
        public MapDecorComponent[] Prefabs;
    }
}
