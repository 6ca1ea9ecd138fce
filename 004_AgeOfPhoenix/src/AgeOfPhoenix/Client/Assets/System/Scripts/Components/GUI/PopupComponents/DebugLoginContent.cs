/*
 * Debug login popup that lets a tester pick a server host and login token, both read and written
 * straight through Game.ConnectionManager, and then hands off to a callback supplied by Init.
 * Preset buttons route through SetServerHostName, which prefixes WebGL hosts and appends the port
 * before rebinding. A history popup can supply a stored token and host instead, after which the
 * same login callback runs. Init must run before use, since it stores the callback, hides the HUD
 * selector and readies the bindings.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using Binding;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class DebugLoginContent : PopupContent
    {
        [Bindable]
        public string SavedLoginHostname
        {
            get { return Game.ConnectionManager.ServerHostname; }
            set { Game.ConnectionManager.ServerHostname = value; }
        }

        [Bindable]
        public string SavedLoginToken
        {
            get { return Game.ConnectionManager.LoginToken; }
            set { Game.ConnectionManager.LoginToken = value; }
        }

        /// <summary>
        /// Only read by GetHost, so changing it affects hostnames set afterwards, not the one
        /// already stored.
        /// </summary>
        [Bindable]
        public bool IsWebGLHost { get; set; }

        private Action _callback;
        [SerializeField]
        private DebugHudSelectorContent _hudSelector;

        /// <summary>
        /// Appended to every preset host; e.g. "localhost" becomes "localhost:443".
        /// </summary>
        private string _defaultPort = ":443";

        public void Init(Action callback)
        {
            _callback = callback;
            _hudSelector.gameObject.SetActive(false);
            MakeBindReadyAndRebindAll();
        }

        public void ResetHost()
        {
            SetServerHostName(SettingsHelper.ServerHostname);
        }

        public void SetServerAsStaging()
        {
            SetServerHostName("staging.game-server.example");
        }

        public void SetServerAsProduction()
        {
            SetServerHostName("production.game-server.example");
        }

        public void SetServerAsDev(string dev)
        {
            // Any value other than "dev1" or "dev2", including null, falls back to the dev1 host.
            switch(dev)
            {
                case "dev1": SetServerHostName("dev1.game-server.example"); break;
                case "dev2": SetServerHostName("dev2.game-server.example"); break;
                default: SetServerHostName("dev1.game-server.example"); break;
            }
        }

        public void SetServerAsLocalhost()
        {
            SetServerHostName("localhost");
        }

        private void SetServerHostName(string serverHostName)
        {
            Game.ConnectionManager.ServerHostname = GetHost(serverHostName) + _defaultPort;
            // Needed because the bound hostname property reads the connection manager directly and
            // would otherwise show the old value.
            RebindAll();
        }

        private string GetHost(string host)
        {
            // With IsWebGLHost on, "staging.game-server.example" becomes
            // "wgstaging.game-server.example"; empty hosts, "localhost" and hosts starting with a
            // digit are left as they are.
            if(IsWebGLHost && !string.IsNullOrEmpty(host) && host != "localhost" && !Char.IsDigit(host[0]))
                return "wg" + host;
            return host;
        }

        public void Login()
        {
            if(_callback != null)
                _callback();
        }

        public void LoginNew()
        {
            // Clearing the token before the callback means the login proceeds with no saved token.
            Game.ConnectionManager.LoginToken = null;
            if(_callback != null)
                _callback();
        }

        public void OpenHistory()
        {
            Game.LoginRoot.OpenLoginHistory(OnLoginFromHistory);
        }

        private void OnLoginFromHistory(LoginHistoryData historyItem)
        {
            Game.ConnectionManager.LoginToken = historyItem.Token;
            // The stored host is used as is, without GetHost or the port suffix.
            Game.ConnectionManager.ServerHostname = historyItem.Host;
            Login();
        }
    }
}
