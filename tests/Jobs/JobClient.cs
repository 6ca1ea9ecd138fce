using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// The tests that run the engine stand-in: its loop, scenes and PlayerPrefs are static, so they run one at a time,
    /// apart from the other tests.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }

    /// <summary>
    /// The client started as the start program starts it (host's Program.Prepare, scene 0, the frame loop), against
    /// the game server stand-in run in this process, up to the city with its managers initialised. A test opens a
    /// screen as the user does, calls its handlers, and looks at the calls the server received; Dispose ends the run
    /// (the engine's end of play) and stops the server, so the next test starts afresh.
    /// </summary>
    public sealed class JobClient : IDisposable
    {
        private const float FrameSeconds = 1f / 30;

        private readonly List<string> _errors = new List<string>();

        /// <summary>
        /// Starts the server and the client; before, if given, runs first (to set the answers the start takes, e.g.
        /// Server.Answers.Set("GetFullState", ...), or to add to the game data, Server.Answers.Gd).
        /// </summary>
        public JobClient(Action<Server> before = null)
        {
            // A fresh engine (what other tests left goes) and a fresh install: no preferences, no game data kept.
            EngineLoop.EndRun();
            Application.logMessageReceived += Log;
            PlayerPrefs.DeleteAll();
            foreach (var file in Directory.GetFiles(Application.persistentDataPath))
            {
                File.Delete(file);
            }
            Server = new Server(0);
            if (before != null)
            {
                before(Server);
            }
            Server.Start();
            try
            {
                Host.Program.Prepare(Server.Port);
                SceneManager.LoadScene(0);
                // The server maintenance manager is the last one the schedule initialises.
                RunUntil(() => Game.Manager != null && Game.Manager.CurrentState == GameState.City
                    && Game.State.ServerMaintenanceManager.IsInited, "the city with its managers initialised", 30);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// A "before" for the constructor: the full state the start loads, changed (e.g. an item in the inventory).
        /// </summary>
        public static Action<Server> WithFullState(Action<UserFullState> change)
        {
            return server =>
            {
                var state = (UserFullState) server.Answers.Default("GetFullState");
                change(state);
                server.Answers.Set("GetFullState", state);
            };
        }

        /// <summary>
        /// The game server stand-in: Server.Answers.Set(method, response) answers a method as a test needs, and
        /// Server.Notify(name, message) pushes a notification.
        /// </summary>
        public Server Server { get; private set; }

        /// <summary>
        /// The errors and exceptions the client has logged since the start.
        /// </summary>
        public IList<string> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// The requests of the calls of the method the server has answered, oldest first.
        /// </summary>
        public T[] Requests<T>(string methodName)
        {
            return Server.Answers.Calls.Where(c => c.Name == methodName).Select(c => (T) c.Request).ToArray();
        }

        /// <summary>
        /// Runs frames until the server has answered a call of the method, and gives its (last) request.
        /// </summary>
        public T Request<T>(string methodName)
        {
            RunUntil(() => Server.Answers.Calls.Any(c => c.Name == methodName), "a call of " + methodName);
            return Requests<T>(methodName).Last();
        }

        /// <summary>
        /// Opens a tab as its callers do (Game.UI.GetTab(window, index).Open()) and runs frames until it shows.
        /// </summary>
        public T Open<T>(WindowId window, int index = 0) where T : ATab
        {
            Game.UI.GetTab<T>(window, index).Open();
            return Tab<T>();
        }

        /// <summary>
        /// Runs frames until a tab of the type is the current tab of the window shown, and gives it.
        /// </summary>
        public T Tab<T>() where T : ATab
        {
            RunUntil(() => Game.UI.Manager.GetCurrentTab() is T && Game.UI.Manager.GetCurrentTab().gameObject.activeInHierarchy,
                "tab " + typeof(T).Name);
            return (T) Game.UI.Manager.GetCurrentTab();
        }

        /// <summary>
        /// Runs frames until a component of the type shows under the object (a row of a list, a widget), and gives it.
        /// </summary>
        public T Shown<T>(Component within) where T : Component
        {
            RunUntil(() => within.GetComponentInChildren<T>() != null, typeof(T).Name + " under " + within.name);
            return within.GetComponentInChildren<T>();
        }

        /// <summary>
        /// Runs frames until a popup of the type is the UI manager's current controller, and gives it.
        /// </summary>
        public T Popup<T>() where T : PopupContent
        {
            RunUntil(() => Game.UI.Manager.GetCurrentController() is T && Game.UI.Manager.GetCurrentController().gameObject.activeInHierarchy,
                "popup " + typeof(T).Name);
            return (T) Game.UI.Manager.GetCurrentController();
        }

        /// <summary>
        /// Runs frames of the engine loop (the server answers on its own threads meanwhile).
        /// </summary>
        public void Step(int frames = 1)
        {
            for (var i = 0; i < frames; i++)
            {
                EngineLoop.Step(FrameSeconds);
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Runs frames until the condition holds; fails the test, naming what it waited for and the client's errors,
        /// if it doesn't within the seconds.
        /// </summary>
        public void RunUntil(Func<bool> done, string what, double seconds = 10)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    throw new Xunit.Sdk.XunitException("Not reached within " + seconds + " s: " + what
                        + (_errors.Count > 0 ? "\nThe client logged:\n" + string.Join("\n", _errors) : ""));
                }
                Step();
            }
        }

        public void Dispose()
        {
            EngineLoop.EndRun();
            Server.Stop();
            Application.logMessageReceived -= Log;
        }

        private void Log(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception)
            {
                _errors.Add(condition + (type == LogType.Exception ? "\n" + stackTrace : ""));
            }
        }
    }
}
