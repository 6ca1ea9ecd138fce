/*
 * Serializable entry pairing a material with its default and snapshot shaders.
 */
using UnityEngine;

namespace Map.MapEditor.Data {
    [System.Serializable]
    public class MapMaterialEditorData {
        public Material Material;
        public Shader DefaultShader;
        public Shader SnapshotShader;
    }
}
