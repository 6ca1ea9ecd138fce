/*
 * Asset holding an array of named decor prefab suites.
 */
using Map.View;
using UnityEngine;

namespace Map {
    public class MapPrefabsSaveData : ScriptableObject {
        public MapDecorPrefabSuite[] Suites;
    }
}
