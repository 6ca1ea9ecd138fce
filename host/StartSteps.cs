// Part of the start program (see Program.cs): after each frame it looks at what the client has reached and prints
// each step of the start once. It only reads the client's state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Prints the steps of the start as the client reaches them: registration, login, game data, the full state,
    /// the managers UIRoot initialises, the state switches and the login failure popup.
    /// </summary>
    internal class StartSteps
    {
        private readonly HashSet<string> _printed = new HashSet<string>();
        private GameState _state = GameState.None;

        public bool CityReached { get; private set; }

        public bool LoginFailed { get; private set; }

        public void Print()
        {
            var token = PlayerPrefs.GetString(SettingsHelper.LoginTokenParamKey, string.Empty);
            if (token != string.Empty)
            {
                Once("token", "login token " + token);
            }
            if (Game.ServerInfo.GdVersion >= 0)
            {
                Once("login", "logged in; the server's game data version is " + Game.ServerInfo.GdVersion);
            }
            if (Game.Data != null)
            {
                Once("data", "game data loaded, version " + Game.ExternalDataLoader.GetGdVersion());
            }
            if (Game.State != null && Game.State.StartUserInfo != null)
            {
                var user = Game.State.StartUserInfo;
                Once("state", "full state loaded: user " + user.UserId.Id + " " + user.UserName);
            }
            if (Game.UI != null)
            {
                Once("ui", "UIRoot is up and initialises the managers");
                foreach (var manager in Managers().Where(m => m.Value.IsInited))
                {
                    Once("manager " + manager.Key, "manager initialised: " + manager.Key);
                }
            }
            if (Game.Manager != null && Game.Manager.CurrentState != _state)
            {
                _state = Game.Manager.CurrentState;
                Console.WriteLine("[start] state " + _state);
                if (_state == GameState.City)
                {
                    CityReached = true;
                }
            }
            if (UnityEngine.Object.FindObjectsOfType<LoginResponseContent>().Length > 0)
            {
                LoginFailed = true;
                Once("failure", "login failure shown (LoginResponseContent); login token now '" + token + "'");
            }
        }

        /// <summary>
        /// The player state's managers, by property name.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, AClientManager>> Managers()
        {
            if (Game.State == null)
            {
                yield break;
            }
            foreach (var property in Game.State.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (typeof(AClientManager).IsAssignableFrom(property.PropertyType))
                {
                    var manager = property.GetValue(Game.State) as AClientManager;
                    if (manager != null)
                    {
                        yield return new KeyValuePair<string, AClientManager>(property.Name, manager);
                    }
                }
            }
        }

        private void Once(string key, string text)
        {
            if (_printed.Add(key))
            {
                Console.WriteLine("[start] " + text);
            }
        }
    }
}
