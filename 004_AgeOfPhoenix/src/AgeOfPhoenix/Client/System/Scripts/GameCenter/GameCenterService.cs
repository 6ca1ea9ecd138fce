/*
 * Acts as the game's Game Center social provider by holding a registration request built from a
 * JSON message and forwarding it to the game server for linking, login tokens and linked-account
 * checks. CreateRequest, which GameKitTokenReceiver calls with each received message, parses the
 * fields and replaces _currentRequest. Link, GetLogintToken and ChecLinkedAccount do their server
 * work inside GetAccessToken's callback and send RegistrationRequest only when it is non-null.
 * Instance lazily creates a scene-persistent component, and Init ties its destruction to a
 * lifetime and clears the authenticated flag. Returned UnityTask promises stay unresolved whenever
 * a precondition fails.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Authentification;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Api.UnityLibrary;
using UnityEngine;
using UnityEngine.UI;
using UnityTools.Threading;


namespace AgeOfPhoenix.Client.System.Scripts.GameCenter
{
    public class GameCenterService : MonoBehaviour, ISocialProvider
    {
        public GCRegistrationRequest RegistrationRequest
        {
            get { return _currentRequest; }
        }

        public bool IsLoggedIn
        {
            get { return _authenticated;}
        }

        private static GameCenterService _instance;

        private IDisposable _cookie;

        /// <summary>
        /// Cleared by Init and LogOut; IsLoggedIn reads only this flag.
        /// </summary>
        private bool _authenticated;

        private Action _onSuccess;
        private Action<string> _onFail;

        /// <summary>
        /// Last request built by CreateRequest, or null until a message has been parsed
        /// successfully.
        /// </summary>
        private GCRegistrationRequest _currentRequest;

        public static GameCenterService Instance
        {
            get
            {
                if (_instance)
                {
                    return _instance;
                }

                // Same lazy creation as the Facebook service: a destroyed instance tests false and
                // is rebuilt on the next access.
                _instance = new GameObject("GameCenterService", typeof (GameCenterService)).GetComponent<GameCenterService>();
                DontDestroyOnLoad(_instance.gameObject);
                return _instance;
            }
        }


        private void DestroyOnLifetimeTerminated()
        {
            DestroyImmediate(gameObject);
        }


        /// <summary>
        /// Registers self-destruction on the lifetime and resets authentication, so a
        /// re-initialized service starts logged out.
        /// </summary>
        public void Init(Lifetime lifeime)
        {
            lifeime.AddAction(DestroyOnLifetimeTerminated);
            _authenticated = false;
        }



        /// <summary>
        /// Resolves true only when already authenticated; otherwise the task is returned
        /// unresolved.
        /// </summary>
        public UnityTask<bool> LogIn()
        {
            UnityTask<bool> result = new UnityTask<bool>(UnityDispatcher.Instance);
            if (IsLoggedIn)
            {
                result.Resolve(true);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Clears the flag and resolves true at once. Unlink relies on this after a successful
        /// server unlink.
        /// </summary>
        public UnityTask<bool> LogOut()
        {
            UnityTask<bool> result = new UnityTask<bool>(UnityDispatcher.Instance);
            _authenticated = false;

            result.Resolve(true);
            return result;
        }

        public UnityTask<BoolAck> Link()
        {
            UnityTask<BoolAck> result = new UnityTask<BoolAck>(UnityDispatcher.Instance);
            GetAccessToken(
                (s) =>
                {
                    // Returns without resolving when no request has been built yet.
                    if (RegistrationRequest == null)
                        return;

                    Game.Rpc.LinkGC(RegistrationRequest).Then((response) =>
                    {
                        result.Resolve(response);
                    });
                }
            );

            return result;
        }

        /// <summary>
        /// Same flow as the Facebook unlink, keyed by the user's Game Center id. A missing id
        /// leaves the task unresolved.
        /// </summary>
        public UnityTask<bool> Unlink()
        {
            UnityTask<bool> result = new UnityTask<bool>(UnityDispatcher.Instance);
            string GCId = Game.State.StartUserInfo.GcId();

            if (GCId == null)
                return result;

            Game.Rpc.UnlinkSocialAccount(new SocialId() { Id = GCId })
                .Then(res =>
                {
                    result.Resolve(res.Result);

                    if (res.Result)
                    {
                        LogOut();
                    }
                    else
                    {
                        Game.UI.Manager.ShowError(res.ErrorMessageId);
                    }
                });

            return result;
        }

        public UnityTask<RegistrationResponse> GetLogintToken()
        {
            UnityTask<RegistrationResponse> result = new UnityTask<RegistrationResponse>(UnityDispatcher.Instance);
            GetAccessToken(
                (s) =>
                {
                    // Also requires a non-empty token string before asking the server for a login
                    // token.
                    if (RegistrationRequest == null || string.IsNullOrEmpty(s))
                        return;
                    Game.Rpc.GetLoginTokenForGCUser(RegistrationRequest).Then(response =>
                    {
                        result.Resolve(response);
                    });
                }
            );

            return result;
        }

        /// <summary>
        /// Game Center avatars are not fetched; the task is returned unresolved.
        /// </summary>
        public UnityTask<Texture2D> GetSocialAvatar(string id)
        {
            return new UnityTask<Texture2D>(UnityDispatcher.Instance);
        }

        public UnityTask<LinkedUserResponse> ChecLinkedAccount()
        {
            UnityTask<LinkedUserResponse> result = new UnityTask<LinkedUserResponse>(UnityDispatcher.Instance);

            GetAccessToken(
               (s) =>
               {
                   if (RegistrationRequest == null)
                       return;
                 
                   Game.Rpc.CheckGCLinkedAccounts(RegistrationRequest).
                       Then((response) =>
                       {
                           result.Resolve(response);
                       });
               }
            );

            return result;
        }

        public void GetAccessToken(Action<string> callback)
        {
        }

       /// <summary>
       /// Parses the message with SimpleJSON, trimming the quotes that ToString leaves on each
       /// value, so "\"abc\"" becomes abc. A timestamp that doesn't parse as ulong stays 0. If any
       /// step throws, it returns without touching _currentRequest.
       /// </summary>
       public void CreateRequest(string str)
        {
            string publicKeyUrl;
            ulong ts = 0;
            string signature;
            string salt;
            string playerId;
            string bundleId;

            try
            {
                var values = I2.Loc.SimpleJSON.JSON.Parse(str);
                publicKeyUrl = values["publicKeyUrl"].ToString().Trim('"');
                ulong timestamp = 0;
                if (ulong.TryParse(values["timestamp"].ToString().Trim('"'), out timestamp))
                {
                    ts = timestamp;
                }
                signature = values["signature"].ToString().Trim('"');
                salt = values["salt"].ToString().Trim('"');
                playerId = values["playerID"].ToString().Trim('"');
                bundleId = values["bundleID"].ToString().Trim('"');
            }
            catch (Exception)
            {
                return;
            }

            // A new request replaces any earlier one wholesale.
            _currentRequest = new GCRegistrationRequest();
            _currentRequest.Data = new GameCenterAuthData
            {
                BundleId = bundleId,
                PlayerId = playerId,
                PublicKeyUrl = publicKeyUrl,
                Salt = salt,
                Signature = signature,
                Timestamp = ts
            };
        }
    }
}
