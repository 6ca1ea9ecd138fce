// Part of the start program (see Program.cs): Scene_UI (UIRoot with its managers: UIManager, PopupWindows,
// TopWindowsAnim) and Scene_Hud_Mobile (HudController with the mobile HUD).
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Builds the interface scene and the mobile HUD scene.
    /// </summary>
    internal static class UIScenes
    {
        public static void BuildUI()
        {
            var rootObject = new GameObject("UIRoot");
            var uiRoot = rootObject.AddComponent<UIRoot>();
            uiRoot.Camera = Serialized.Child<Camera>("UICamera", rootObject);
            uiRoot.Canvas = Serialized.Child<Canvas>("Canvas", rootObject);
            var canvas = uiRoot.Canvas.gameObject;

            var manager = Serialized.Child<UIManager>("UIManager", rootObject);
            var windowShell = Serialized.Child<WindowShell>("WindowShell", canvas);
            Serialized.Set(windowShell, "_tabs", Serialized.Child<TabsContainer>("Tabs", windowShell.gameObject));
            windowShell.gameObject.SetActive(false);
            Serialized.Set(manager, "_windowsShell", windowShell);
            uiRoot.Manager = manager;

            var popups = Serialized.Child<PopupWindows>("PopupWindows", canvas);
            popups.gameObject.AddComponent<Animator>();
            Serialized.Set(popups, "animator", popups.GetComponent<Animator>());
            uiRoot.Popups = popups;

            var topWindows = Serialized.Child<TopWindowsAnim>("TopWindows", canvas);
            topWindows.gameObject.AddComponent<CanvasGroup>();
            topWindows.gameObject.AddComponent<Animator>();
            uiRoot.TopWindows = topWindows;
        }

        public static void BuildHud()
        {
            var rootObject = new GameObject("HudController");
            var hud = Serialized.Child<HudMobile>("HudMobile", rootObject);
            Serialized.Set(hud, "CanvasRoot", hud.gameObject.AddComponent<Canvas>());
            Serialized.Set(hud, "TopCityHud", Serialized.Child("TopCityHud", hud.gameObject).transform);
            Serialized.Set(hud, "TopKingdomHud", Serialized.Child("TopKingdomHud", hud.gameObject).transform);
            Serialized.Set(hud, "TopKingdomsMapHud", Serialized.Child("TopKingdomsMapHud", hud.gameObject).transform);
            Serialized.Set(hud, "BottomHud", Serialized.Child<Canvas>("BottomHud", hud.gameObject));

            var controller = rootObject.AddComponent<HudController>();
            Serialized.Set(controller, "_hud", hud);
            controller.TempCamera = Serialized.Child<Camera>("TempCamera", rootObject);
        }
    }
}
