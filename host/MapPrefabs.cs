// Part of the start program (see Program.cs): the kingdom map's prefab. MapViewManager.Load instantiates the map
// view prefab from Resources ("Prefabs/Map", StrategyXContextProvider.MapPrefabPath), and no prefab ships; so this
// builds it in code the first time the path is loaded, as the engine would load it: the map camera with the touch
// camera, its input controller and angle, the ground collider, the grid and the selection renderers, and the canvas.
// The pieces of the border drawn round the territory of a hall (MapViewUserAllianceHallController) are blank meshes.
using System.Linq;
using Map.View;
using Map.View.Components;
using BitBenderGames;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the map view prefab when its path is first loaded.
    /// </summary>
    public static class MapPrefabs
    {
        private const string MapPath = "Prefabs/Map";

        /// <summary>
        /// The ground tiles: the lakes (MapBackgroundProvider.AssetLake) and the plain ground its default grid holds.
        /// </summary>
        private static readonly string[] GroundIds = { "Ground_01", "Ground_02", "Ground_03", "Ground_04" };

        /// <summary>
        /// The pieces of a hall's territory border (MapPrefabPathProvider's alliance hall edge paths).
        /// </summary>
        private static readonly string[] HallEdgePaths =
        {
            "Prefabs/AllianceHalls/Border_line", "Prefabs/AllianceHalls/Corner_inner", "Prefabs/AllianceHalls/Corner_outer"
        };

        /// <summary>
        /// The map view prefab, or a hall's border piece; null for any other path.
        /// </summary>
        public static GameObject Build(string path)
        {
            if (HallEdgePaths.Contains(path))
            {
                return HallEdge(path);
            }
            if (path != MapPath)
            {
                return null;
            }
            var root = new GameObject("Map");
            root.SetActive(false);

            var camera = Serialized.Child<Camera>("MapCamera", root);
            camera.transform.localPosition = new Vector3(0, 40, 0);
            camera.transform.localRotation = Quaternion.Euler(60, 0, 0);
            var touchCamera = camera.gameObject.AddComponent<MobileTouchCamera>();
            var inputController = camera.gameObject.AddComponent<TouchInputController>();
            var cameraAngle = camera.gameObject.AddComponent<MobileCameraAngle>();

            var gridMaterial = new Material(Shader.Find("Map/Grid"));
            // The grid is a quad laid on the ground; MapViewPrefab.SetCellSize scales it over the map, collider too.
            var grid = Serialized.Child<MeshRenderer>("Grid", root);
            grid.transform.localRotation = Quaternion.Euler(90, 0, 0);
            grid.sharedMaterial = gridMaterial;
            var gridShader = grid.gameObject.AddComponent<MapGridShaderComponent>();
            var ground = grid.gameObject.AddComponent<BoxCollider>();
            ground.size = new Vector3(1, 1, 0);

            var selectCell = Serialized.Child<MeshRenderer>("SelectCell", root);
            selectCell.sharedMaterial = new Material(Shader.Find("Map/SelectCell"));

            var prefab = root.AddComponent<MapViewPrefab>();
            Serialized.Set(prefab, "_camera", camera);
            Serialized.Set(prefab, "_collider", ground);
            Serialized.Set(prefab, "_touchCamera", touchCamera);
            Serialized.Set(prefab, "_inputController", inputController);
            Serialized.Set(prefab, "_cameraAngle", cameraAngle);
            Serialized.Set(prefab, "_targetTransform", Serialized.Child("Target", root).transform);
            Serialized.Set(prefab, "_selectCell", selectCell.gameObject.AddComponent<MapSelectCellComponent>());
            Serialized.Set(prefab, "_canvas", Serialized.Child<Canvas>("Canvas", root));
            Serialized.Set(prefab, "_backgroundCellPrefabs", GroundIds.Select(Ground).ToArray());
            Serialized.Set(prefab, "_gridRenderer", grid);
            Serialized.Set(prefab, "_gridShader", gridShader);
            Serialized.Set(prefab, "_gridMaterials", new[] { gridMaterial });
            // Made an asset first, so that the prefab itself never wakes; its copies are made active.
            Resources.Register(MapPath, root);
            root.SetActive(true);
            return root;
        }

        /// <summary>
        /// A ground tile prefab (the map prefab references them); its id is what the background grid names.
        /// </summary>
        private static MapBackgroundCellPrefab Ground(string id)
        {
            var tile = new GameObject(id);
            tile.SetActive(false);
            tile.AddComponent<MeshRenderer>();
            var cell = tile.AddComponent<MapBackgroundCellPrefab>();
            Serialized.Set(cell, "_id", id);
            Resources.Register(MapPath + "/" + id, tile);
            tile.SetActive(true);
            return cell;
        }

        /// <summary>
        /// A piece of a hall's border: a mesh, whose renderer gets the material of the hall's bonus.
        /// </summary>
        private static GameObject HallEdge(string path)
        {
            var edge = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            edge.SetActive(false);
            edge.AddComponent<MeshRenderer>();
            Resources.Register(path, edge);
            edge.SetActive(true);
            return edge;
        }
    }
}
