// The start program: does the engine's part for the client. The scenes are not in the project, so it registers for
// each scene name a builder that creates that scene's root objects in code; it points the client at the game server
// stand-in, loads scene 0 and runs the engine stand-in's frame loop, printing the steps of the start. All game logic
// is the client's own.
using System;
using System.Diagnostics;
using System.Threading;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    /// <summary>
    /// Usage: Host PORT [SECONDS] [--token TOKEN]. PORT is the game server stand-in's port on 127.0.0.1. Without
    /// SECONDS it runs until the client quits; with SECONDS it ends once the city state is reached (exit code 0) or
    /// the login failure is shown or SECONDS pass (exit code 1). TOKEN is set as the login token the client keeps.
    /// Host --map-editor runs the map editor instead (see MapEditorScene).
    /// </summary>
    public static class Program
    {
        internal const float FrameSeconds = 1f / 30;

        private static bool _prepared;

        public static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "--map-editor")
            {
                return MapEditorScene.Run();
            }
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: Host PORT [SECONDS] [--token TOKEN]");
                return 2;
            }
            double seconds = 0;
            for (var i = 1; i < args.Length; i++)
            {
                if (args[i] == "--token" && i + 1 < args.Length)
                {
                    PlayerPrefs.SetString(SettingsHelper.LoginTokenParamKey, args[++i]);
                }
                else
                {
                    seconds = double.Parse(args[i]);
                }
            }

            Prepare(port);
            SceneManager.LoadScene(0);

            var steps = new StartSteps();
            var clock = Stopwatch.StartNew();
            while (!EngineLoop.QuitRequested)
            {
                var frameStart = clock.Elapsed;
                EngineLoop.Step(FrameSeconds);
                steps.Print();
                if (seconds > 0 && (steps.CityReached || steps.LoginFailed || clock.Elapsed.TotalSeconds > seconds))
                {
                    break;
                }
                var rest = TimeSpan.FromSeconds(FrameSeconds) - (clock.Elapsed - frameStart);
                if (rest > TimeSpan.Zero)
                {
                    Thread.Sleep(rest);
                }
            }
            if (seconds > 0 && !steps.CityReached)
            {
                Console.WriteLine("[start] the city state was not reached");
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The engine's part before scene 0 loads: points the client at the server on 127.0.0.1:port, and the first time
        /// takes the analytics events, registers the scenes and makes the prefabs loadable (the city's building views,
        /// the map view and the UI prefabs nobody registered).
        /// </summary>
        public static void Prepare(int port)
        {
            PlayerPrefs.SetString(SettingsHelper.ServerHostnameParamKey, "127.0.0.1:" + port);
            if (_prepared)
            {
                return;
            }
            _prepared = true;
            AnalyticsSink.Start();
            RegisterScenes();
            Resources.Fallback = path => CityScene.BuildingView(path) ?? MapPrefabs.Build(path) ?? UIPrefabs.Build(path);
        }

        /// <summary>
        /// The scenes in build order: scene 0 first.
        /// </summary>
        private static void RegisterScenes()
        {
            Register("GameInit", GameInitScene.Build);
            Register("Scene_Login", LoginScene.Build);
            Register("Scene_UI", UIScenes.BuildUI);
            Register("Scene_Hud_Mobile", UIScenes.BuildHud);
            Register("Scene_City", CityScene.Build);
        }

        private static void Register(string sceneName, Action builder)
        {
            SceneManager.RegisterBuilder(sceneName, () =>
            {
                Console.WriteLine("[start] scene " + sceneName);
                builder();
            });
        }
    }
}
