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

        private const string OpenUrl = "Application.OpenURL: ";

        private readonly List<string> _errors = new List<string>();
        private readonly List<string> _urls = new List<string>();

        /// <summary>
        /// Starts the server and the client; before, if given, runs first (to set the answers the start takes, e.g.
        /// Server.Answers.Set("GetFullState", ...), or to add to the game data, Server.Answers.Gd). With toCity false
        /// it returns once scene 0 is asked for: a test of the login screen runs the frames itself (ToCity after it).
        /// </summary>
        public JobClient(Action<Server> before = null, bool toCity = true)
        {
            // A fresh engine (what other tests left goes) and a fresh install: no preferences, no game data kept (an
            // Android client keeps it in the cache folder), nobody signed in to Facebook or Google Play.
            EngineLoop.EndRun();
            Application.logMessageReceived += Log;
            PlayerPrefs.DeleteAll();
            foreach (var file in Directory.GetFiles(Application.persistentDataPath).Concat(Directory.GetFiles(Application.temporaryCachePath)))
            {
                File.Delete(file);
            }
            Facebook.Unity.FB.LogOut();
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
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
                if (toCity)
                {
                    ToCity();
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs frames until the city state with every scheduled manager initialised (the end of the start).
        /// </summary>
        public void ToCity()
        {
            // The server maintenance manager is the last one the schedule initialises.
            RunUntil(() => Game.Manager != null && Game.Manager.CurrentState == GameState.City
                && Game.State.ServerMaintenanceManager.IsInited, "the city with its managers initialised", 30);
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
        /// The URLs the client opened (Application.OpenURL: a web page, the store, a mail), oldest first.
        /// </summary>
        public IList<string> OpenedUrls
        {
            get { return _urls; }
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
        /// Runs frames until a popup of the login screen (LoginPopups: the licence, the login failure, the debug login)
        /// shows, and gives it.
        /// </summary>
        public T LoginPopup<T>() where T : Component
        {
            RunUntil(() => Game.LoginRoot != null && Game.LoginRoot.GetComponentInChildren<T>() != null, "login popup " + typeof(T).Name);
            return Game.LoginRoot.GetComponentInChildren<T>();
        }

        /// <summary>
        /// A panel of the HUD scene (BottomPanel, TownTopUIPanel, TownBottomUIPanel, NavigationUI), shown or not.
        /// </summary>
        public T Hud<T>() where T : Component
        {
            return Game.HudController.GetComponentInChildren<T>(true);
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
        /// The user's tap on the header of the shown window's (first other) tab T: its marker's toggle goes on and, as
        /// the headers' toggle group does, the current tab's goes off. Runs frames until T shows, and gives it.
        /// </summary>
        public T SelectTab<T>() where T : ATab
        {
            var markers = UnityEngine.Object.FindObjectsOfType<TabMarker>().Where(m => m.gameObject.activeInHierarchy).ToArray();
            var current = Game.UI.Manager.GetCurrentTab();
            var tab = markers.First(m => m.Tab is T && m.Tab != current);
            markers.First(m => m.Tab == current).Toggle.isOn = false;
            tab.Toggle.isOn = true;
            RunUntil(() => Game.UI.Manager.GetCurrentTab() == tab.Tab && tab.Tab.gameObject.activeInHierarchy, "tab " + typeof(T).Name);
            return (T) tab.Tab;
        }

        /// <summary>
        /// What an input field's binder writes when the user types: the view's [Bindable] member, public or not.
        /// </summary>
        public static void Type(Binding.APropertyBindableBehaviour view, string member, object value)
        {
            var setter = (Action<object>) typeof(Binding.APropertyBindableBehaviour)
                .GetMethod("FindSetter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { member });
            setter(value);
        }

        /// <summary>
        /// What a binder shows of the view: its [Bindable] member's value, public or not.
        /// </summary>
        public static object Bound(Binding.APropertyBindableBehaviour view, string member)
        {
            var getter = (Func<object>) typeof(Binding.APropertyBindableBehaviour)
                .GetMethod("FindGetter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { member, null });
            return getter();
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
            else if (condition.StartsWith(OpenUrl, StringComparison.Ordinal))
            {
                _urls.Add(condition.Substring(OpenUrl.Length));
            }
        }
    }
}
