/*
 * Holds what the server reports at startup: the game data version, the path to the game data, and
 * a list of capability names that the Supports properties look up. Until Init runs, the object
 * reports version -1 and only the DEBUG capability. Init replaces all three values and then raises
 * CheatsChanged.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    /// <summary>
    /// Данные о сервере, которые необходимо получить в начале загрузки приложения.
    /// </summary>
    public class ServerInfo
    {
        private long _gdVersion;
        private string _gdUrl;
        private List<string> _capabilities;

        public ServerInfo()
        {
            _gdVersion = -1;
            _capabilities = new List<string>(new []{"DEBUG"});
        }

        #region Known capabilities

        public bool SupportsDebug
        {
            // List.Contains compares names exactly and by case, so "debug" would not count.
            get { return _capabilities.Contains("DEBUG"); }
        }

        public bool SupportsCheats
        {
            get { return _capabilities.Contains("CHEATS"); }
        }

        public bool SupportsTutorial
        {
            get { return _capabilities.Contains("TUTORIAL"); }
        }

        #endregion

        #region Signals

        public event Action<bool> CheatsChanged;

        #endregion

        #region Accessors

        public long GdVersion
        {
            get { return _gdVersion; }
        }

        public string GdUrl
        {
            get { return _gdUrl; }
        }

        #endregion

        /// <summary>
        /// Инициализирует данные, которые должны прийти с сервера.
        /// </summary>
        /// <param name="response">Данные о сервере, пришедшие в ответе.</param>
        public void Init(ServerVersion response)
        {
            _gdVersion = response.GDVersion;
            // Keeps the response's own list object, so later changes to that list show up in the
            // Supports properties.
            _capabilities = response.Capabilities;
            _gdUrl = response.GDPath;

            // Raised on every Init, even when the cheat flag has not changed, and skipped when
            // nothing is subscribed.
            if (CheatsChanged != null)
                CheatsChanged(SupportsCheats);
        }
    }
}
