// Part of the start program (see Program.cs): Scene_City, the city root with its camera, plots and buildings.
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using BitBenderGames;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Descriptors;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the city scene, and the placeholder prefabs of the building views it loads.
    /// </summary>
    internal static class CityScene
    {
        private const string BuildingViews = "Prefabs/City/";

        /// <summary>
        /// The city's plots: ids 0 to 25 inside the citadel, 26 to 51 outside (CityManager).
        /// </summary>
        private const int Places = 52;

        /// <summary>
        /// A building view (CityBuildingPrefabProvider's paths) as its prefab holds it: the sprite and the
        /// BuildingComponent; null for any other path.
        /// </summary>
        public static GameObject BuildingView(string path)
        {
            if (!path.StartsWith(BuildingViews))
            {
                return null;
            }
            var view = new GameObject(path.Substring(BuildingViews.Length));
            view.SetActive(false);
            view.AddComponent<SpriteRenderer>();
            UIPrefabs.Fill(view.AddComponent<BuildingComponent>(), 0);
            Resources.Register(path, view);
            view.SetActive(true);
            return view;
        }

        public static void Build()
        {
            var rootObject = new GameObject("CityRoot");
            var camera = Serialized.Child<Camera>("CityCamera", rootObject);
            var touchCamera = camera.gameObject.AddComponent<MobileTouchCamera>();
            var viewport = camera.gameObject.AddComponent<CityViewport>();
            var dragPanel = Serialized.Child<CityDragPanel>("DragPanel", rootObject);
            Serialized.Set(dragPanel, "_viewport", viewport);

            var cityRoot = rootObject.AddComponent<CityRoot>();
            cityRoot.TouchCamera = touchCamera;
            cityRoot.Viewport = viewport;
            cityRoot.DragPanel = dragPanel;
            cityRoot.Places = Serialized.Child("Places", rootObject);
            cityRoot.Buildings = Serialized.Child("Buildings", rootObject);
            cityRoot.LevelFlagContainer = Serialized.Child("LevelFlags", rootObject);
            var levelFlag = new GameObject("LevelFlag", typeof(RectTransform));
            UIPrefabs.Fill(levelFlag.AddComponent<BuildingLevelIconComponent>(), 0);
            Resources.Register("Scene_City/LevelFlag", levelFlag);
            cityRoot.LevelFlag = levelFlag;
            // The plots, each with its collider and its tap highlight as first child; a preset plot takes only its building.
            for (var i = 0; i < Places; i++)
            {
                var place = Serialized.Child<PlaceComponent>("Place" + i, cityRoot.Places);
                place.gameObject.AddComponent<Collider2D>();
                UIPrefabs.Fill(place, 0);
                place.PlaceID = i;
                place.PlaceType = i < Places / 2 ? PlaceType.InsideCitadel : PlaceType.OutsideCitadel;
                BuildingType preset;
                if (CityDescriptor.CellsPresets.TryGetValue(new CityCellId(i), out preset))
                {
                    Serialized.Set(place, "_exactBuilding", preset);
                }
            }
            // The city root's own object is among the roots it switches, so it stays off until the city state.
            Serialized.Set(cityRoot, "_roots", new[] { rootObject });
        }
    }
}
