/*
 * Asset holding the list of material and shader entries for the editor.
 */
using UnityEngine;

namespace Map.MapEditor.Data {
    [System.Serializable]
    public class MapMaterialEditorScriptableObject : ScriptableObject {
        public MapMaterialEditorData[] Datas;
    }
}
