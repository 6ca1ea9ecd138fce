// Part of the start program (see Program.cs): Scene_UI (UIRoot with its managers: UIManager, PopupWindows,
// TopWindowsAnim) and Scene_Hud_Mobile (HudController with the mobile HUD and its panels).
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud;
using UnityEngine;
using UnityEngine.UI;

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
            // The tree tabs' connections (UIRoot takes its TreeConfig from its own object).
            UIPrefabs.Fill(rootObject.AddComponent<TreeConfig>(), 0);
            // The colours the alliance banner's picker offers (AllianceColorCode 1 to their count), a plain set.
            uiRoot.bannerColors = new[] { Color.red, Color.green, Color.blue, Color.yellow, Color.white, Color.gray };
            uiRoot.Camera = Serialized.Child<Camera>("UICamera", rootObject);
            uiRoot.Canvas = Serialized.Child<Canvas>("Canvas", rootObject);
            var canvas = uiRoot.Canvas.gameObject;
            canvas.AddComponent<CanvasScaler>();

            var manager = Serialized.Child<UIManager>("UIManager", rootObject);
            // The windows go under the canvas (MiniMapTab takes the outermost canvas's camera from its parents).
            Serialized.Set(manager, "_pagesContainer", Serialized.Child("Pages", canvas).transform);
            var windowShell = Serialized.Child<WindowShell>("WindowShell", canvas);
            UIPrefabs.Fill(windowShell, 0);
            windowShell.gameObject.SetActive(false);
            Serialized.Set(manager, "_windowsShell", windowShell);
            uiRoot.Manager = manager;

            var popups = Serialized.Child<PopupWindows>("PopupWindows", canvas);
            popups.gameObject.AddComponent<Animator>().runtimeAnimatorController = ShowHide("Show", "Hide", "ShowPanel", "HidePanel");
            Serialized.Set(popups, "animator", popups.GetComponent<Animator>());
            uiRoot.Popups = popups;

            var topWindows = Serialized.Child<TopWindowsAnim>("TopWindows", canvas);
            topWindows.gameObject.AddComponent<CanvasGroup>();
            topWindows.gameObject.AddComponent<Animator>().runtimeAnimatorController = ShowHide("Show", "Hide");
            uiRoot.TopWindows = topWindows;
            Serialized.Set(manager, "_topWindowsShell", topWindows.gameObject);

            // The panel a tab shows while it loads (ATab.Loading), hidden until then.
            uiRoot.LoadingPanel = Serialized.Child("LoadingPanel", canvas);
            uiRoot.LoadingPanel.SetActive(false);
        }

        /// <summary>
        /// The show and hide animations of the popups panel and the top windows: each trigger's clip ends with the event
        /// OnAnimationComplete, which their scripts wait for.
        /// </summary>
        private static RuntimeAnimatorController ShowHide(params string[] triggers)
        {
            var controller = new RuntimeAnimatorController { name = "ShowHide" };
            foreach (var trigger in triggers)
            {
                var clip = new AnimationClip { name = trigger };
                clip.events = new[] { new AnimationEvent { functionName = "OnAnimationComplete", time = 0.25f } };
                controller.triggerClips[trigger] = clip;
            }
            return controller;
        }

        public static void BuildHud()
        {
            var rootObject = new GameObject("HudController");
            var hud = Serialized.Child<HudMobile>("HudMobile", rootObject);
            Serialized.Set(hud, "CanvasRoot", hud.gameObject.AddComponent<Canvas>());
            var topCityHud = Serialized.Child("TopCityHud", hud.gameObject);
            var topKingdomHud = Serialized.Child("TopKingdomHud", hud.gameObject);
            var bottomHud = Serialized.Child<Canvas>("BottomHud", hud.gameObject);
            Serialized.Set(hud, "TopCityHud", topCityHud.transform);
            Serialized.Set(hud, "TopKingdomHud", topKingdomHud.transform);
            Serialized.Set(hud, "TopKingdomsMapHud", Serialized.Child("TopKingdomsMapHud", hud.gameObject).transform);
            Serialized.Set(hud, "BottomHud", bottomHud);

            // The panels: the bottom bar (items, mail, troops, alliance, the menu) and the town's bottom bar in every
            // state, the town's top panel in the city, the map navigation in the kingdom, the running timers' side
            // panel in every state; and the chat's preview above the bottom bar, through which the chat opens.
            Panel<BottomPanel>(bottomHud.gameObject);
            Panel<TownBottomUIPanel>(bottomHud.gameObject);
            Panel<TownTopUIPanel>(topCityHud);
            Panel<NavigationUI>(topKingdomHud);
            Panel<TimersUIPanel>(hud.gameObject);
            Panel<ClientChatController>(bottomHud.gameObject);

            var controller = rootObject.AddComponent<HudController>();
            Serialized.Set(controller, "_hud", hud);
            controller.TempCamera = Serialized.Child<Camera>("TempCamera", rootObject);
        }

        /// <summary>
        /// A HUD panel under the parent, its serialized fields filled as the scene fills them.
        /// </summary>
        private static void Panel<T>(GameObject parent) where T : Component
        {
            UIPrefabs.Fill(Serialized.Child<T>(typeof(T).Name, parent), 0);
        }
    }
}
