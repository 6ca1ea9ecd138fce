/*
 * Runs the login scene and acts as the ConnectionManager watcher through explicit IWatcher
 * methods. Start registers the watcher, replaces any LoginPopups in the scene with a fresh
 * instance from Resources and either shows an error left from earlier or loads bundle headers and
 * connects. While connecting, a localized hint action is scheduled on Game.Timeline.
 * StopHintsRoutine removes it on failure, on login errors, after entering the game and in Dispose.
 * When the connection is done, scenes are preloaded through Game.Manager and the game switches to
 * its first state.
 */
using System.Collections;
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using UnityEngine.Purchasing;
using MelteLio.StrategyX.Client.Api;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using UnityTools.Threading;
using MelteLio.StrategyX.Common.Api;
using AssetRefUtil;

namespace AgeOfPhoenix.Client.System.Scripts.Components
{

    public class LoginRoot : RootBase, ConnectionManager.IWatcher
    {
        [SerializeField] private Canvas _canvas;
        [SerializeField] private Slider _loadingProgressBar;
        [SerializeField] private Text _versionText;
        [SerializeField] private Text _serverText;
        [SerializeField] private Text _statusString;
        [SerializeField] private Text _connectionProgressHint;

        /// <summary>
        /// Null until Start instantiates the popups prefab; every member that reads LoginPopups
        /// assumes it has been set.
        /// </summary>
        private LoginPopups _loginPopups;
        /// <summary>
        /// Created once in Awake, so the same delegate instance can later be passed to
        /// RemoveAllActionOccurrences.
        /// </summary>
        private Action _setConnectionHintAction;


        #region ConnectionManagerWatcher


        void ConnectionManager.IWatcher.SetStatus(string status)
        {
            _statusString.text = status;
        }

        /// <summary>
        /// While paused, the failure is stored as a restart request instead of shown; an
        /// unsupported client version starts the ping coroutine whether or not the game is paused.
        /// </summary>
        void ConnectionManager.IWatcher.ConnectionFail(ErrorMessageId reason)
        {
            
            if (!Game.OnPause)
                ShowConnectionProblemWindow(reason);
            else
                Game.ShouldRestartGameAfterPause = true;
            if(reason == ErrorMessageId.UnsupportedClientVersion)
                Game.ConnectionManager.StartPingCoroutine();
        }

        /// <summary>
        /// needReconnect hands the popups object to TryReconnect; otherwise any open popups are
        /// hidden.
        /// </summary>
        void ConnectionManager.IWatcher.ConnectionFinded(bool needReconnect)
        {
            if (needReconnect)
            {
                LoginPopups.TryReconnect(LoginPopups.gameObject);
            }
            else
            {
                LoginPopups.HidePopups();
            }
        }

        void ConnectionManager.IWatcher.LoginFailed(LoginResponse response)
        {
            LoginPopups.gameObject.SetActive(true);
            LoginPopups.LoginResponseContent.Open(response);
            StopHintsRoutine();
        }

        /// <summary>
        /// Returns a task that is resolved with the consent popup's answer before the popups are
        /// hidden; a refusal then quits the application.
        /// </summary>
        UnityTask<bool> ConnectionManager.IWatcher.LicenseAgreementUpdate(LicenseAgreementVersion license)
        {
            var task = new UnityTask<bool>(UnityDispatcher.Instance);

            LoginPopups.gameObject.SetActive(true);
            LoginPopups.LicenseConsentPopup.gameObject.SetActive(true);
            LoginPopups.LicenseConsentPopup.OpenForAction(license)
                .Then(response =>
                {
                    task.Resolve(response);
                    LoginPopups.HidePopups();
                    if(!response)
                        Application.Quit();
                });

            return task;
        }

        /// <summary>
        /// A redirect is handled by starting a fresh Connect call.
        /// </summary>
        void ConnectionManager.IWatcher.Redirect()
        {
            Game.ConnectionManager.Connect();
        }

        void ConnectionManager.IWatcher.SetProgres(float progress)
        {
            // normalizedValue takes 0 to 1 and maps it onto the slider's own min-max range.
            _loadingProgressBar.normalizedValue = progress;
        }

        void ConnectionManager.IWatcher.ConnectionDone()
        {
            StartCoroutine(PreloadScenesAndEnterTheCity());
        }

        void ConnectionManager.IWatcher.SetPingPongTime(int seconds)
        {
        }

        #endregion
        private LoginPopups LoginPopups
        {
            get { return _loginPopups; }
        }

        public void OpenDebugLogin()
        {
            ShowDebugLoginWindow();
        }

        public void OpenLoginHistory(Action<LoginHistoryData> callback)
        {
            // Toggles the history popup and calls Init only when this call opened it, so closing
            // does not reinitialize it.
            LoginPopups.LoginHistoryPopup.gameObject.SetActive(!LoginPopups.LoginHistoryPopup.gameObject.activeSelf);
            if(LoginPopups.LoginHistoryPopup.gameObject.activeSelf)
                LoginPopups.LoginHistoryPopup.Init(callback);
        }

        private void Awake()
        {
            // The version and server labels are shown only in debug builds and are hidden
            // otherwise.
            if (Game.IsDebug)
            {
                _serverText.gameObject.SetActive(true);
                _versionText.gameObject.SetActive(true);
                _versionText.text = "version : " + SettingsHelper.BuildVersion;
                _serverText.text = "Server : " + Game.ConnectionManager.ServerHostname;
            }
            else
            {
                _serverText.gameObject.SetActive(false);
                _versionText.gameObject.SetActive(false);
            }
            // Registers this object as the login state; Dispose clears it again.
            Game.Internal.LoginState = this;

            _setConnectionHintAction = () => {
                // Integer Random.Range excludes its upper bound, so keys run from
                // ConnectionProgressHint_1 to ConnectionProgressHint_15.
                _connectionProgressHint.text = ScriptLocalization.Get(string.Format("ConnectionProgressHint_" + UnityEngine.Random.Range(1, 16))); };
        }

        /// <summary>
        /// Runs as a coroutine; one frame passes after the theme starts before this object becomes
        /// the active watcher.
        /// </summary>
        private IEnumerator Start()
        {
            Game.Audio.Play(AudioId.WarTheme);
            yield return null;
            Game.ConnectionManager.ActiveWatcher = this;

            // Starts the bar just above zero before any real progress arrives.
            _loadingProgressBar.normalizedValue = 0.01f;

            // Destroys any LoginPopups components already in the scene before the new instance is
            // created.
            foreach (LoginPopups popups in FindObjectsOfType<LoginPopups>())
            {
                Destroy(popups);
            }
            GameObject loginPopupsPrefab = Resources.Load<GameObject>("UIPrefabs/Connection/LoginPopups");
            if (loginPopupsPrefab != null)
            {
                GameObject popupsObject = Instantiate(loginPopupsPrefab, _canvas.transform, false);
                if (popupsObject != null)
                {
                    _loginPopups = popupsObject.GetComponent<LoginPopups>();
                    // The reconnect action puts the hint action back on the timeline with the same
                    // arguments as the normal connect path.
                    _loginPopups.SetReconnectAction(()=>{Game.Timeline.AddAction(_setConnectionHintAction, 0, 4); });
                }
            }
            // An error stored on Game.Root is shown, pinging starts and the error is cleared; the
            // coroutine then ends without loading headers or connecting.
            if (Game.Root.LastError != ErrorMessageId.Empty)
            {
                ShowConnectionProblemWindow(Game.Root.LastError);
                Game.ConnectionManager.StartPingCoroutine();
                Game.Root.LastError = ErrorMessageId.Empty;
                yield break;
            }
            Game.Timeline.AddAction(_setConnectionHintAction, 0, 4);
            _statusString.text = ScriptLocalization.UnpackingResources;
            yield return null;
            // Wait(this) lets the coroutine yield on the async header load; its progress replaces
            // the bar value, and PreloadScenes later adds to it.
            yield return BundleManager.LoadAllBundleHeadersAsync(progress => { _loadingProgressBar.normalizedValue = progress; }).Wait(this);
            _statusString.text = string.Empty;

            bool forceDebugWindow = false;
            // forceDebugWindow is a local false, so only the ShowDebugLoginWnd setting chooses
            // between the debug window and a direct connect.
            if (forceDebugWindow || Game.Settings.ShowDebugLoginWnd)
            {
                ShowDebugLoginWindow();
            }
            else
            {
                Game.ConnectionManager.Connect();
            }
        }

        private void OnDestroy()
        {
            Dispose();
        }

        /// <summary>
        /// Public so it can also run before destruction; the watcher is cleared only if it still
        /// points here, so a newer watcher is not removed.
        /// </summary>
        public void Dispose()
        {
            Game.Internal.LoginState = null;
            StopHintsRoutine();
            if (Game.ConnectionManager.ActiveWatcher == this)
                Game.ConnectionManager.ActiveWatcher = null;
        }

        private void ShowDebugLoginWindow()
        {
            LoginPopups.PopupsTitle.text = "Debug login";
            LoginPopups.DebugLoginPopup.gameObject.SetActive(true);
            LoginPopups.gameObject.SetActive(true);
        }

        /// <summary>
        /// Stops the hints, sets the status text and title, then opens the popups with the error.
        /// </summary>
        private void ShowConnectionProblemWindow(ErrorMessageId message)
        {
            StopHintsRoutine();

            _statusString.text = ScriptLocalization.OnConnectionFailedKey;

            LoginPopups.PopupsTitle.text = ScriptLocalization.ServerError;

            LoginPopups.gameObject.SetActive(true);

            LoginPopups.LoginResponseContent.Open(message);
        }

        private void StopHintsRoutine()
        {
            Game.Timeline.RemoveAllActionOccurrences(_setConnectionHintAction);
            // A destroyed Text compares equal to null through Unity's overloaded operator, so this
            // check also covers teardown.
            if (_connectionProgressHint != null)
            {
                _connectionProgressHint.text=String.Empty;
            }
        }

        private IEnumerator PreloadScenesAndEnterTheCity()
        {
            // Each scene's 0.05 is added on top of the value the header load left on the bar.
            yield return StartCoroutine(Game.Manager.PreloadScenes(progress => { _loadingProgressBar.normalizedValue += progress; }));

            yield return null;

            AnalyticsContext.LogBundlesLoaded();

            StopHintsRoutine();

            // Hints are already stopped at this point, so SwitchToFirstState starts from a quiet
            // login screen.
            Game.Manager.SwitchToFirstState();
        }

        /// <summary>
        /// When the tutorial asks for the intro, this sets tutorial progress to 1, spawns the intro
        /// prefab, waits until the intro controller reports it is finished, fades the preloader in
        /// and waits two more seconds.
        /// </summary>
        private IEnumerator RunIntroIfNeeded()
        {

            if(Game.TutorialManager.ShowIntro)
            {
                Game.TutorialManager.UpdateTutorialProgress(1);
                var go = Resources.Load("TutorialIntro/TutorialIntro");
                GameObject _instance = Instantiate(go) as GameObject;
                while (MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.TutorialIntroController.Instance.IntroInProgress)
                {
                    yield return null;
                }

                bool wait = true;
                Game.Manager.PreloaderFadeIn(() => wait = false);
                while (wait)
                {
                    yield return null;
                }
                yield return new WaitForSeconds(2f);
            }
            yield break;
        }

        private void DestroyIntroIfNeeded()
        {   // Destroy intro
            // Destroys the whole GameObject of the intro controller instance, not just the
            // component.
            if (MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.TutorialIntroController.Instance != null)
            {
                Destroy(MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.TutorialIntroController.Instance.gameObject);
                
            }
        }
    }
}
