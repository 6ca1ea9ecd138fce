// Part of the start program (see Program.cs): Scene_City, the city root with its camera, plots and buildings.
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using BitBenderGames;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the city scene.
    /// </summary>
    internal static class CityScene
    {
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
            // The city root's own object is among the roots it switches, so it stays off until the city state.
            Serialized.Set(cityRoot, "_roots", new[] { rootObject });
        }
    }
}
