/*
 * Works out which game mode is showing from the Game roots and switches between modes.
 * CurrentState and ActiveRoot check the roots in the same fixed priority order. SwitchState picks
 * the music and starts EnableSceneAsync, which fades a swap-scene screen in, closes the UI,
 * unloads the login root, deactivates the current root, activates the target and fades out.
 * SwitchInProcess stays true until the fade-out callback runs, and listeners registered through
 * ListenStateChanged are notified at the end of each switch. The swap screen is spawned the first
 * time either a switch or PreloaderFadeIn needs it.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using I2.Loc;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AssetRefUtil;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.State
{
    public class StateManager : MonoBehaviour
    {
        [SerializeField]
        private string _citySceneName;
        [SerializeField]
        private string _kingdomSceneName;
        [SerializeField]
        private string _loginSceneName;
        [SerializeField]
        [AssetType(typeof(SwapSceneScreen))]
        private AssetRef _swapSceneScreenRef;
        /// <summary>
        /// Instance of the swap-screen prefab, parented under this object; it stays null until
        /// SpawnPreloader runs.
        /// </summary>
        private SwapSceneScreen _swapSceneScreen;

        /// <summary>
        /// Callbacks run by NotifyStateChanged after each completed switch; entries are added
        /// through LifetimeUtls.Add together with a lifetime.
        /// </summary>
        private List<Action> _stateChangeListeners = new List<Action>();

        /// <summary>
        /// Set to true when a switch really starts and cleared by the swap screen's fade-out
        /// callback; an early exit for an already active root leaves it untouched.
        /// </summary>
        public bool SwitchInProcess { get; private set; }

        /// <summary>
        /// A non-null LoginRoot wins even when its GameObject is inactive; the other roots count
        /// only when active, and City is checked before Kingdom and KingdomsMap.
        /// </summary>
        public GameState CurrentState
        {
            get
            {
                if (Game.LoginRoot != null)
                    return GameState.Login;

                if (Game.CityRoot != null && Game.CityRoot.gameObject.activeSelf)
                    return GameState.City;

                if (Game.MapRoot != null && Game.MapRoot.gameObject.activeSelf)
                    return GameState.Kingdom;

                if (Game.KingdomsMapRoot != null && Game.KingdomsMapRoot.gameObject.activeSelf)
                    return GameState.KingdomsMap;

                return GameState.None;
            }
        }

        /// <summary>
        /// Uses the same order as CurrentState, so both always agree on the root and its state.
        /// </summary>
        public RootBase ActiveRoot
        {
            get
            {
                if (Game.LoginRoot != null)
                    return Game.LoginRoot;

                if (Game.CityRoot != null && Game.CityRoot.gameObject.activeSelf)
                    return Game.CityRoot;

                if (Game.MapRoot != null && Game.MapRoot.gameObject.activeSelf)
                    return Game.MapRoot;

                if (Game.KingdomsMapRoot != null && Game.KingdomsMapRoot.gameObject.activeSelf)
                    return Game.KingdomsMapRoot;

                return null;
            }
        }

        /// <summary>
        /// Waits one frame, then, for each of the three scenes, loads its bundle, loads the scene
        /// additively, reports 0.05 and waits two frames. The values are increments: LoginRoot adds
        /// them to its bar, so three scenes raise it by 0.15 in all.
        /// </summary>
        public IEnumerator PreloadScenes(Action<float> progressCallback)
        {
            yield return null;
            foreach (string sceneName in new[] { "Scene_UI", GetHudSceneName(), "Scene_City"})
            {
                BundleManager.LoadSceneBundle(sceneName);
                SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
                if (progressCallback != null)
                    progressCallback(0.05f);
                yield return null;
                yield return null;
            }

        }

        /// <summary>
        /// The HUD scene is fixed to the mobile variant here.
        /// </summary>
        private string GetHudSceneName()
        {
            return "Scene_Hud_Mobile";
        }

        /// <summary>
        /// Sets Game.IsPCVersion for the Mobile and Standalone cases; WebGl and any other value
        /// leave it as it is.
        /// </summary>
        private string GetHudForDebug()
        {
            
            switch(Game.DebugHudKind)
            {
                case HudKind.Mobile:
                    Game.IsPCVersion = false;
                    return "Scene_Hud_Mobile";
                case HudKind.Standalone:
                    Game.IsPCVersion = true;
                    return "Scene_Hud_Standalone";
                case HudKind.WebGl:
                    return "Scene_Hud_WebGl";
                default:
                    return "Scene_Hud_Standalone";
            }
        }

        public void ListenStateChanged(Lifetime lifetime, Action action)
        {
            // Intersecting with Game.Lifetime bounds the listener by whichever of the two
            // lifetimes is shorter.
            var fullLifetime = Lifetimes.CreateIntersection(new[] { Game.Lifetime, lifetime }).Lifetime;
            LifetimeUtls.Add(_stateChangeListeners, fullLifetime, action);
        }

        private void NotifyStateChanged()
        {
            // Iterates over a snapshot, so listeners that register during notification do not
            // change the list being walked.
            var listeners = _stateChangeListeners.ToList();
            foreach (var listener in listeners)
            {
                var _listener = listener;
                // Each listener is wrapped in its own Catch.Error call with this message format.
                AgeOfPhoenix.Client.System.Catch.Error(() => { _listener(); }, "Exception while firing event StateManager->NotifyStateChanged: {0}");
            }
        }

        public void SwitchToFirstState()
        {
            // With no preferred first state, the game falls back to City; the analytics event is
            // logged whichever state is chosen.
            SwitchState(Game.PreferredFirstState != GameState.None ? Game.PreferredFirstState : GameState.City);
            AnalyticsContext.LogCityOpenedFirstTimeEvent();
        }

        public void SwitchState(GameState targetState)
        {
            // Asking for the current state does nothing; Login and None have no case below, so
            // they are ignored too.
            if (CurrentState == targetState)
                return;

            switch (targetState)
            {
                case GameState.City:
                    // The city switch makes Scene_City the active scene, while both map states
                    // make Scene_UI active.
                    StartCoroutine(EnableSceneAsync(Game.CityRoot, "Scene_City"));
                    Game.Audio.PlayCityTheme();
                    break;

                case GameState.Kingdom:
                    StartCoroutine(EnableSceneAsync(Game.MapRoot, "Scene_UI"));
                    Game.Audio.PlayWorldTheme();
                    break;

                case GameState.KingdomsMap:
                    StartCoroutine(EnableSceneAsync(Game.KingdomsMapRoot, "Scene_UI"));
                    Game.Audio.PlayWorldTheme();
                    break;
            }
        }

        /// <summary>
        /// Throws for KingdomsMap and None, since only City, Kingdom and Login have a configured
        /// scene name.
        /// </summary>
        private string GetSceneName(GameState state)
        {
            switch (state)
            {
                case GameState.City:
                    return _citySceneName;
                case GameState.Kingdom:
                    return _kingdomSceneName;
                case GameState.Login:
                    return _loginSceneName;
                default:
                    throw new ArgumentException("state must be known: " + state);
            }
        }

        private IEnumerator EnableSceneAsync(RootBase root, string activateScene=null)
        {
            // The root is already shown, so no fade runs, SwitchInProcess is not set and listeners
            // are not notified.
            if (root.gameObject.activeInHierarchy)
                yield break;

            SwitchInProcess = true;

            if (_swapSceneScreen == null)
                SpawnPreloader();

            // Polls a flag once per frame until the fade-in callback clears it, so the teardown
            // below happens behind a fully covered screen.
            bool wait = true;
            _swapSceneScreen.FadeIn(()=> wait=false);
            while (wait)
            {
                yield return null;
            }

            Game.UI.Manager.CloseAll();

            // The login root is unloaded before ActiveRoot is read, because ActiveRoot returns
            // Game.LoginRoot whenever it is non-null.
            if (Game.LoginRoot != null)
                Game.LoginRoot.Unload();

            if (ActiveRoot != null)
                ActiveRoot.Deactivate();

            // Collects garbage and unloads unused assets after the old root is deactivated and
            // before the new one is activated.
            GC.Collect();
            Resources.UnloadUnusedAssets();

            root.Activate();

            // The fade-out is not awaited, so the active scene is set and listeners run while
            // SwitchInProcess is still true.
            _swapSceneScreen.FadeOut(() => { SwitchInProcess = false; });

            if (activateScene != null)
            {
                // Looks up by name a scene that PreloadScenes loaded additively.
                Scene scene = SceneManager.GetSceneByName(activateScene);
                SceneManager.SetActiveScene(scene);
            }

            NotifyStateChanged();
        }

        private void SpawnPreloader()
        {
            var prefab = _swapSceneScreenRef.GetOrLoad<SwapSceneScreen>();
            // Passing false for worldPositionStays keeps the prefab's local transform under this
            // object.
            _swapSceneScreen = Instantiate(prefab, this.transform, false);
        }

        /// <summary>
        /// Only fades in, spawning the screen if needed; the callback runs when the fade-in
        /// completes.
        /// </summary>
        public void PreloaderFadeIn(Action callback)
        {
            if (_swapSceneScreen == null)
                SpawnPreloader();

            _swapSceneScreen.FadeIn(callback);
        }
    }
}
