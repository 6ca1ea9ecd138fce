// Part of the start program (see Program.cs): Scene_Login, the login screen (LoginRoot, the logo, the splash
// camera), and the login popups prefab LoginRoot loads from Resources.
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Scripts.Components;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI.PopupComponents;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds the login scene and registers the login popups prefab.
    /// </summary>
    internal static class LoginScene
    {
        /// <summary>
        /// Builds the login screen under one root object; the root, the canvas and the camera
        /// object each carry the components LoginRoot and the splash screen read.
        /// </summary>
        public static void Build()
        {
            // Registered first, so the popups prefab is already in Resources before LoginRoot is
            // added below.
            RegisterLoginPopups();

            var rootObject = new GameObject("LoginRoot");
            var camera = Serialized.Child<Camera>("Main Camera", rootObject);
            var canvas = Serialized.Child<Canvas>("Canvas", rootObject);
            // Each of LoginRoot's fields is set by name through Serialized.Set, which throws if
            // LoginRoot or its base types lack that field or if the field is not serialized.
            var loginRoot = rootObject.AddComponent<LoginRoot>();
            Serialized.Set(loginRoot, "_canvas", canvas);
            // The progress bar and the four texts are children of the canvas.
            Serialized.Set(loginRoot, "_loadingProgressBar", Serialized.Child<Slider>("LoadingProgressBar", canvas.gameObject));
            Serialized.Set(loginRoot, "_versionText", Serialized.Child<Text>("Version", canvas.gameObject));
            Serialized.Set(loginRoot, "_serverText", Serialized.Child<Text>("Server", canvas.gameObject));
            Serialized.Set(loginRoot, "_statusString", Serialized.Child<Text>("Status", canvas.gameObject));
            Serialized.Set(loginRoot, "_connectionProgressHint", Serialized.Child<Text>("ConnectionProgressHint", canvas.gameObject));

            var logo = Serialized.Child<SceneLoginLogoLoader>("Logo", canvas.gameObject);
            // The logo's image is a child of the logo object.
            Serialized.Set(logo, "_logoImage", Serialized.Child<Image>("LogoImage", logo.gameObject));

            var splash = camera.gameObject.AddComponent<SplashScreenScript>();
            // The camera is assigned directly rather than through Serialized.Set.
            splash.Camera = camera;
        }

        /// <summary>
        /// "UIPrefabs/Connection/LoginPopups": the popups panel with its popups, each hidden until opened (the
        /// login history with its rows' container and a hidden row template).
        /// </summary>
        private static void RegisterLoginPopups()
        {
            // The panel has no parent and is left active; only the popups under it start hidden.
            var panel = new GameObject("LoginPopups");
            var loginPopups = panel.AddComponent<LoginPopups>();
            Serialized.Set(loginPopups, "_popupsTitle", Serialized.Child<Text>("Title", panel));
            Serialized.Set(loginPopups, "_debugLoginButton", Serialized.Child("DebugLoginButton", panel));
            var loginResponse = Hidden<LoginResponseContent>("LoginResponse", panel);
            // Help sits under LoginResponse, so it stays hidden as long as LoginResponse does,
            // even after Help itself is activated.
            Serialized.Set(loginResponse, "_helpContent", Hidden<HelpContent>("Help", loginResponse.gameObject));
            Serialized.Set(loginPopups, "_loginResponse", loginResponse);
            Serialized.Set(loginPopups, "_licenseConsentPopup", Hidden<LicenseConsentContent>("LicenseConsent", panel));
            var loginHistory = Hidden<DebugLoginHistoryContent>("LoginHistory", panel);
            // The history rows' container is passed as its Transform, not as the object.
            Serialized.Set(loginHistory, "_itemsContent", Serialized.Child("Items", loginHistory.gameObject).transform);
            // The row template is hidden, so the template itself never shows as a row.
            Serialized.Set(loginHistory, "_itemPrefab", Hidden<DebugLoginHistoryItem>("ItemTemplate", loginHistory.gameObject));
            Serialized.Set(loginPopups, "_loginHistoryPopup", loginHistory);

            var debugLogin = Hidden<DebugLoginContent>("DebugLogin", panel);
            Serialized.Set(debugLogin, "_hudSelector", Serialized.Child<DebugHudSelectorContent>("HudSelector", debugLogin.gameObject));
            Serialized.Set(loginPopups, "_debugLoginPopup", debugLogin);

            Resources.Register("UIPrefabs/Connection/LoginPopups", panel);
        }

        /// <summary>
        /// Creates the component on a new child object under the parent, deactivates that object
        /// and returns the component so that it can be set into a field.
        /// </summary>
        private static T Hidden<T>(string name, GameObject parent) where T : Component
        {
            var popup = Serialized.Child<T>(name, parent);
            popup.gameObject.SetActive(false);
            return popup;
        }
    }
}
