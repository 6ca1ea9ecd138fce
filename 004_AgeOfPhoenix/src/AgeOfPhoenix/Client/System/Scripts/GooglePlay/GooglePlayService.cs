/*
 * Wraps Google Play Games sign-in in a singleton that is created on first use and kept across
 * scene loads, and turns the platform's callbacks into UnityTask results. Init configures and
 * activates the platform and has to run before LogIn. LogIn skips authentication when the user is
 * already signed in; otherwise it holds a cookie from Root.DoNotReloadOnAppPauseCookie until the
 * Authenticate callback fires. Link, GetLogintToken and ChecLinkedAccount each fetch a server auth
 * code through GetAccessToken, pass it to a server RPC and resolve their task with the response.
 * Unlink asks the server to drop the stored Google Play id and signs out when that succeeds.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.System.Scripts.GooglePlay
{
    public class GooglePlayService : MonoBehaviour, ISocialProvider
    {
        private static GooglePlayService _instance;
        /// <summary>
        /// Cookie from Root.DoNotReloadOnAppPauseCookie, held while an interactive sign-in is in
        /// progress and null when none is held.
        /// </summary>
        private IDisposable _cookie;
        private Action _onSuccess;
        private Action<string> _onFail;

        public bool IsLoggedIn
        {
            get { return PlayGamesPlatform.Instance.IsAuthenticated(); }
        }

        public static GooglePlayService Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                // Creates a GameObject carrying this component and keeps it across scene loads, so
                // every caller shares this one instance.
                _instance = (new GameObject("GooglePlayService", typeof(GooglePlayService)))
                    .GetComponent<GooglePlayService>();
                DontDestroyOnLoad(_instance.gameObject);
                return _instance;
            }
        }

        private void DestroyOnLifetimeTerminated()
        {
            DestroyImmediate(gameObject);
        }

        public void Init(Lifetime lifeime)
        {
            // Ties this component's GameObject to the given lifetime: the object is destroyed
            // immediately when the lifetime terminates.
            lifeime.AddAction(DestroyOnLifetimeTerminated);
            Debug.Log("Start Google Play initialization.");
            // Requests email, an ID token, the profile and email scopes and a server auth code.
            // GetAccessToken later hands that auth code to the server RPCs.
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration
                    .Builder()
                    .RequestEmail()
                    .RequestIdToken()
                    .AddOauthScope("profile")
                    .AddOauthScope("email")
                    .RequestServerAuthCode(false)
                    .Build();

            // The configuration must be installed before Activate makes this platform the active
            // social implementation. Platform debug logging follows Game.IsDebug.
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = Game.IsDebug;

            PlayGamesPlatform.Activate();
        }

        public UnityTask<bool> LogIn()
        {
            var task = new UnityTask<bool>(UnityDispatcher.Instance);
            // When the user is already authenticated, the task resolves true at once and no new
            // sign-in starts.
            if (IsLoggedIn)
            {
                task.Resolve(true);
                return task;
            }

            // Disposes any cookie left from an earlier unfinished attempt, so only one is held at
            // a time. The Authenticate callback disposes and clears the new one.
            if (_cookie != null)
            {
                _cookie.Dispose();
            }
            _cookie = Root.DoNotReloadOnAppPauseCookie();
            Debug.Log("GooglePlay: start login method");

            Authenticate().Then(authenticated => { task.Resolve(authenticated); });
            return task;
        }

        private UnityTask<bool> Authenticate()
        {
            var task = new UnityTask<bool>(UnityDispatcher.Instance);
            Debug.Log("GooglePlay: start SignIn");
            // The callback releases the cookie first, whatever the outcome, then resolves the task
            // with the success flag. errorMsg is only logged.
            PlayGamesPlatform.Instance.Authenticate(
            (success, errorMsg) =>
            {
                if (_cookie != null)
                {
                    _cookie.Dispose();
                    _cookie = null;
                }

                if (success)
                {
                    Debug.Log("Google Play successfully logged in.");
                }
                else
                {
                    Debug.LogError("Google Play login failure: " + errorMsg);
                }

                task.Resolve(success);
            }, false);

            return task;
        }

        public UnityTask<bool> LogOut()
        {
            var task = new UnityTask<bool>(UnityDispatcher.Instance);

            Debug.Log("GooglePlay: start logout method");

            LogOutCoroutine().Wait();

            // Resolves true when IsLoggedIn reads false right after the sign-out call.
            task.Resolve(!IsLoggedIn);

            return task;
        }

        public global::System.Collections.IEnumerator LogOutCoroutine()
        {
            Debug.Log("GooglePlay: already authenticated");
            PlayGamesPlatform.Instance.SignOut();
            // After SignOut, waits until the platform reports no signed-in user, then waits a
            // further 0.7 seconds.
            yield return new WaitUntil(() => (IsLoggedIn == false));
            yield return new WaitForSeconds(0.7f);
        }

        public UnityTask<BoolAck> Link()
        {
            var task = new UnityTask<BoolAck>(UnityDispatcher.Instance);
            // The callback runs only while the user is signed in. Otherwise GetAccessToken does
            // nothing and this task is never resolved.
            GetAccessToken(s =>
            {
                Rpc.LinkGP(new GPRegistrationRequest() { AccessToken = s })
                    .Then(response => { task.Resolve(response); });
            });
            return task;
        }

        public UnityTask<bool> Unlink()
        {
            var task = new UnityTask<bool>(UnityDispatcher.Instance);

            // Reads the Google Play id from the start user info. Without one, the task is returned
            // without sending a request and without being resolved.
            string profileId = Game.State.StartUserInfo.GpId();

            if (profileId == null)
            {
                return task;
            }

            // The task gets the server's result before the follow-up runs: a successful unlink
            // also signs out, and a failure shows the error message id.
            Rpc.UnlinkSocialAccount(new SocialId() { Id = profileId }).Then(res =>
            {
                task.Resolve(res.Result);

                if (res.Result)
                {
                    LogOut();
                }
                else
                {
                    UI.Manager.ShowError(res.ErrorMessageId);
                }
            });

            return task;
        }

        public UnityTask<RegistrationResponse> GetLogintToken()
        {
            var task = new UnityTask<RegistrationResponse>(UnityDispatcher.Instance);
            GetAccessToken(s =>
            {
                // A null or empty code stops here and leaves the task unresolved.
                if (string.IsNullOrEmpty(s))
                {
                    return;
                }
                Rpc.GetLoginTokenForGPUser(new GPRegistrationRequest() { AccessToken = s })
                    .Then(response => { task.Resolve(response); });
            });
            return task;
        }

        public void GetAccessToken(Action<string> callback)
        {
            Debug.Log("GooglePlay: GetServerAuthCode");
            // When the user is not signed in, the callback is never invoked, so callers waiting on
            // it get no result.
            if (IsLoggedIn)
            {
                PlayGamesPlatform.Instance.GetServerAuthCode(callback);
            }
        }

        public UnityTask<Texture2D> GetSocialAvatar(string id)
        {
            return new UnityTask<Texture2D>(UnityDispatcher.Instance);
        }

        public UnityTask<LinkedUserResponse> ChecLinkedAccount()
        {
            var task = new UnityTask<LinkedUserResponse>(UnityDispatcher.Instance);
            GetAccessToken(s =>
            {
                // Only null is rejected here, unlike GetLogintToken; an empty code is still sent
                // to CheckGPLinkedAccounts.
                if (s == null)
                {
                    return;
                }
                Rpc.CheckGPLinkedAccounts(new GPRegistrationRequest() { AccessToken = s })
                    .Then(response => { task.Resolve(response); });
            });
            return task;
        }
    }
}
