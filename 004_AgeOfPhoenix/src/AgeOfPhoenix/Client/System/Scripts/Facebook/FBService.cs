/*
 * Wraps the Facebook SDK in a lazily created, scene-persistent singleton that serves as the game's
 * Facebook social provider. It handles SDK startup, login and logout, account linking through game
 * RPCs, avatar and profile fetches, and purchase logging. Init must run first: it sets
 * _initialized, which gates IsLoggedIn, CurrentAccessToken, LogIn and purchase flushing, and it
 * ties the object's destruction to the given lifetime. Purchases are queued and then flushed by
 * ProcessPurchases once the SDK reports itself initialized, which is checked after init completes,
 * on every LogPurchase call and on app resume. Async operations return UnityTask promises bound to
 * UnityDispatcher, and server calls carry the current Facebook access token.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Authentification;
using Facebook.Unity;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using TuneSDK;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.System.Scripts.Facebook
{
    public class FBService : MonoBehaviour, ISocialProvider
    {
        public string ProfilePhotoUrl { get; private set; }

        public string Locale { get; private set; }
        
        public string FullName { get; private set; }
        
        public bool IsLoggedIn
        {
            // Both conditions are required, so before Init this reports false even when the SDK
            // already holds a session.
            get { return _initialized && FB.IsLoggedIn; }
        }

        public string CurrentAccessToken
        {
            // Returns null instead of reading AccessToken.CurrentAccessToken when uninitialized or
            // logged out. GetLogintToken and ChecLinkedAccount then return their task unresolved.
            get { return !_initialized || !FB.IsLoggedIn ? null : AccessToken.CurrentAccessToken.TokenString; }
        }

        public bool Initialized { get { return _initialized; } }

        private static FBService _instance;

        private readonly string _fbUrl = "https://graph.facebook.com/v2.11";

        private Action _onFbLoginSuccess;
        private Action<string> _onFbLoginCancelledOrFailed;

        private struct Purchase
        {
            public float logPurchase;
            public string currency;
            public Dictionary<string, object> parameters;
        }

        /// <summary>
        /// Cookie from Game.Root.DoNotReloadOnAppPauseCookie, held only while the login dialog is
        /// open. It is disposed in the login callback or replaced by a new LogIn call.
        /// </summary>
        private IDisposable _cookie;

        /// <summary>
        /// Set by Init before the SDK finishes initializing, so ProcessPurchases also checks
        /// FB.IsInitialized.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// FIFO buffer of purchases logged before the SDK was ready. Each entry is sent once and
        /// then dequeued.
        /// </summary>
        private readonly Queue<Purchase> _purchasesQueue = new Queue<Purchase>();

        private FBPCAuth _fbPCAuth;

        private bool _hasLocale;
        
        /// <summary>
        /// Read permissions requested at login and echoed to the log.
        /// </summary>
        private readonly List<string> _permissions = new List<string>
        {
            "public_profile",
            "email"
        };
        
        public static FBService Instance
        {
            get
            {
                // Unity's overloaded bool test treats a destroyed component as false, so after the
                // lifetime ends the next access builds a fresh GameObject.
                if (_instance)
                {
                    return _instance;
                }

                _instance = new GameObject("FBService", typeof(FBService)).GetComponent<FBService>();
                DontDestroyOnLoad(_instance.gameObject);
                return _instance;
            }
        }

        public event Action OnInitialize;

        /// <summary>
        /// Registered on the lifetime by Init, so terminating that lifetime removes this object.
        /// </summary>
        private void DestroyOnLifetimeTerminated()
        {
            DestroyImmediate(gameObject);
        }

        public void Init(Lifetime lifeime)
        {
            lifeime.AddAction(DestroyOnLifetimeTerminated);
            
            // Records whether a saved language preference exists under the "I2 Language" key.
            _hasLocale = PlayerPrefs.HasKey("I2 Language");
            Debug.Log("Start Facebook initialization.");
            _initialized = true;
            // If the SDK was already initialized, for example by an earlier instance, it skips
            // FB.Init and activates and flushes the queue directly.
            if (!FB.IsInitialized)
            {
                FB.Init(OnInitComplete);
            }
            else
            {
                FB.ActivateApp();
                ProcessPurchases();
            }
        }

        /// <summary>
        /// The order is fixed: activate, flush queued purchases, fire OnInitialize, then load the
        /// profile if a session was restored. Catch.Error logs subscriber exceptions, so a failing
        /// handler doesn't stop the profile load.
        /// </summary>
        private void OnInitComplete()
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
                ProcessPurchases();
                Debug.Log("Facebook SDK inited.");
                Catch.Error(() =>
                {
                    if (OnInitialize != null)
                        OnInitialize();
                }, "Exception while firing event FBService->OnInitialize: {0}");
                
                if (FB.IsLoggedIn)
                {
                    LoadBasicProfileData();
                }
            }
            else
            {
                Debug.Log("Facebook SDK failed to init.");
            }
        }

        /// <summary>
        /// Resolves false when uninitialized and true when already logged in. Otherwise it opens
        /// the SDK login and resolves in its callback.
        /// </summary>
        public UnityTask<bool> LogIn()
        {
            var promise = new UnityTask<bool>(UnityDispatcher.Instance);

            if (!_initialized)
            {
                Debug.Log("You are trying to sign in. Facebook is not initialized");
                promise.Resolve(false);
                return promise;
            }

            if (IsLoggedIn)
            {
                promise.Resolve(true);
                return promise;
            }

            // Disposes any earlier cookie before taking a new one, so at most one is held at a
            // time.
            if (_cookie != null)
            {
                _cookie.Dispose();
            }
            _cookie = Game.Root.DoNotReloadOnAppPauseCookie();
            Debug.Log("Start Facebook login with permissions: ");

            foreach (var permission in _permissions)
            {
                Debug.Log("- " + permission);
            }

            FB.LogInWithReadPermissions(_permissions, res =>
            {
                Debug.Log("OnFBLoggedIn");
                if (_cookie != null)
                {
                    _cookie.Dispose();
                    _cookie = null;
                }

                // Resolves true only when the result is neither cancelled nor errored. The promise
                // settles before the profile request, so FullName and ProfilePhotoUrl may still be
                // unset when callers continue.
                promise.Resolve(!res.Cancelled && string.IsNullOrEmpty(res.Error));

                if (res.Cancelled || !string.IsNullOrEmpty(res.Error))
                {
                    Debug.Log("result.Error " + res.Error + " result.Cancelled " + res.Cancelled);
                    return;
                }

                // Deferred app-link data is fetched only in non-debug builds and is handed to
                // DeepLinkCallback.
                if (!Game.IsDebug)
                {
                    FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);
                }

                LoadBasicProfileData();
            });

            return promise;
        }

        /// <summary>
        /// When the SDK reports a session, FB.LogOut runs through UnityDispatcher.DispatchWait
        /// before the promise resolves true.
        /// </summary>
        public UnityTask<bool> LogOut()
        {
            var promise = new UnityTask<bool>(UnityDispatcher.Instance);

            if (!_initialized)
            {
                Debug.Log("You are trying to sign out. Facebook is not initialized");
                promise.Resolve(true);
            }

            if (FB.IsLoggedIn)
            {
                UnityDispatcher.Instance.DispatchWait(FB.LogOut);
                promise.Resolve(true);
            }

            return promise;
        }

        /// <summary>
        /// Sends the current token, which is null when logged out, to the server's LinkFB and
        /// forwards its BoolAck unchanged.
        /// </summary>
        public UnityTask<BoolAck> Link()
        {
            var promise = new UnityTask<BoolAck>(UnityDispatcher.Instance);

            Game.Rpc.LinkFB(new FBRegistrationRequest { AccessToken = CurrentAccessToken }).Then(res =>
            {
                promise.Resolve(res);
            });

            return promise;
        }

        /// <summary>
        /// Returns the task unresolved when the user info has no FB id. On server success it also
        /// logs out of Facebook locally; on failure it shows the server's error message id. The
        /// task is resolved before either step.
        /// </summary>
        public UnityTask<bool> Unlink()
        {
            UnityTask<bool> result = new UnityTask<bool>(UnityDispatcher.Instance);

            String fbId = Game.State.StartUserInfo.FbId();
            if (fbId == null)
                return result;

            Game.Rpc.UnlinkSocialAccount(new SocialId() { Id = fbId })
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

            if (String.IsNullOrEmpty(CurrentAccessToken))
                return result;

            Game.Rpc.GetLoginTokenForFBUser(new FBRegistrationRequest { AccessToken = CurrentAccessToken })
                .Then(response => { result.Resolve(response); });

            return result;
        }

        /// <summary>
        /// Strips a leading "fb": for example "fb12345" requests
        /// "/12345/picture?width=200&amp;height=200". Resolves only on success, with null when the
        /// texture is 8 pixels wide. Errors and cancellation leave the task unresolved.
        /// </summary>
        public UnityTask<Texture2D> GetSocialAvatar(string id)
        {
            UnityTask<Texture2D> promise = new UnityTask<Texture2D>(UnityDispatcher.Instance);
            if (!_initialized)
            {
                Debug.Log("You are trying to LoadPhoto. Facebook is not initialized");
                return promise;
            }
            if (id.StartsWith("fb"))
                id = id.Substring(2);

            FB.API(String.Format("/{0}/picture?width=200&height=200", id), HttpMethod.GET,
                res =>
                {
                    if (string.IsNullOrEmpty(res.Error) && !res.Cancelled)
                        promise.Resolve(res.Texture.width == 8 ? null : res.Texture);
                }
            );

            return promise;
        }

        public UnityTask<LinkedUserResponse> ChecLinkedAccount()
        {
            UnityTask<LinkedUserResponse> result = new UnityTask<LinkedUserResponse>(UnityDispatcher.Instance);

            if (String.IsNullOrEmpty(CurrentAccessToken)) return result;

            Game.Rpc.CheckFBLinkedAccounts(new FBRegistrationRequest() { AccessToken = CurrentAccessToken })
                .Then((response) => { result.Resolve(response); });

            return result;
        }

        /// <summary>
        /// Downloads a texture with WWW and calls back null on error or when the texture is 8
        /// pixels wide. The request is disposed after the callback.
        /// </summary>
        private IEnumerator FbTextureLoader(string url, Action<Texture2D> callback)
        {
            WWW www = new WWW(url);
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                callback(www.texture.width == 8 ? null : www.texture);
            }
            else
            {
                callback(null);
            }

            www.Dispose();
        }

        /// <summary>
        /// Enqueues the purchase first and then tries to flush. If the SDK isn't ready, the
        /// purchase waits for init completion or the next resume.
        /// </summary>
        public void LogPurchase(float logPurchase, string currency = null,
            Dictionary<string, object> parameters = null)
        {
            _purchasesQueue.Enqueue(new Purchase()
            {
                logPurchase = logPurchase,
                currency = currency,
                parameters = parameters
            });
            ProcessPurchases();
        }

        /// <summary>
        /// Builds purchase parameters from a Unity IAP product, adding the receipt only when
        /// hasReceipt is set. The logged amount is localizedPrice cast from decimal to float, with
        /// the ISO currency code as the currency.
        /// </summary>
        public void LogPurchase(PurchaseEventArgs e)
        {
            var parameters = new Dictionary<string, object>();

            if (e.purchasedProduct.hasReceipt)
            {
                parameters["receipt"] = e.purchasedProduct.receipt;
            }

            parameters["transactionID"] = e.purchasedProduct.transactionID;
            parameters["id"] = e.purchasedProduct.definition.id;
            parameters["storeSpecificId"] = e.purchasedProduct.definition.storeSpecificId;
            parameters["description"] = e.purchasedProduct.metadata.localizedDescription;
            parameters["title"] = e.purchasedProduct.metadata.localizedTitle;
            parameters["price"] = e.purchasedProduct.metadata.localizedPriceString;
            parameters["currencyCode"] = e.purchasedProduct.metadata.isoCurrencyCode;
            LogPurchase((float)e.purchasedProduct.metadata.localizedPrice, e.purchasedProduct.metadata.isoCurrencyCode,
                parameters);
        }

        private void DeepLinkCallback(IAppLinkResult result)
        {
            // Only non-empty URLs are forwarded to Tune.SetDeepLink.
            if (!string.IsNullOrEmpty(result.Url))
            {
                Debug.Log("[FBService] DeepLinkCallback recieved url: " + result.Url);
                Tune.SetDeepLink(result.Url);
            }
        }

        /// <summary>
        /// Runs only on resume, when pauseStatus is false, after Init. If the SDK is no longer
        /// initialized, it re-initializes before activating and flushing.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (_initialized && !pauseStatus)
            {
                if (FB.IsInitialized)
                {
                    FB.ActivateApp();
                    ProcessPurchases();
                }
                else
                {
                    FB.Init(() =>
                    {
                        FB.ActivateApp();
                        ProcessPurchases();
                    });
                }
            }
        }

        private void ProcessPurchases()
        {
            if (_initialized && FB.IsInitialized)
            {
                // Drains the whole queue in one pass, in logging order.
                while (_purchasesQueue.Count > 0)
                {
                    var purchase = _purchasesQueue.Dequeue();
                    FB.LogPurchase(purchase.logPurchase, purchase.currency, purchase.parameters);
                }
            }
        }
        
        public void LoadBasicProfileDataStanalone()
        {
            
        }

        /// <summary>
        /// Requests name, locale and a 200x200 picture in a single Graph call; the photo URL sits
        /// at picture.data.url in nested dictionaries. Locale is optional and becomes null when
        /// absent. On error the properties keep their previous values, and both are still logged.
        /// </summary>
        private void LoadBasicProfileData()
        {
            FB.API("/me?fields=name,locale,picture.width(200).height(200)", HttpMethod.GET, result =>
            {
                if (string.IsNullOrEmpty(result.Error) && !result.Cancelled)
                {
                    FullName = result.ResultDictionary["name"] as string;
                    var pictureInfo = result.ResultDictionary["picture"] as IDictionary;
                    var data = pictureInfo["data"] as IDictionary;
                    ProfilePhotoUrl = data["url"] as string;
                    object locale;
                    Locale = result.ResultDictionary.TryGetValue("locale", out locale) ? locale as string : null;
                    SetStartupLanguage();
                }
                Debug.Log("My name: " + FullName);
                Debug.Log("My photo URL: " + ProfilePhotoUrl);
            });
        }

        private void SetStartupLanguage()
        {
        }

        /// <summary>
        /// Coroutine that downloads a URL as text, calling back the body on success or null on
        /// error, then disposes the request.
        /// </summary>
        private IEnumerator FbDataLoader(string url, Action<string> callback)
        {
            WWW www = new WWW(url);
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                callback(www.text);
            }
            else
            {
                callback(null);
            }

            www.Dispose();
        }

        /// <summary>
        /// Empty until the GetFBOrdersPath response arrives. It then holds the server's path
        /// without a host.
        /// </summary>
        public string FbProductUrl = String.Empty;
        
        public void InitFbProductUrl()
        {
            Game.Rpc.GetFBOrdersPath(new GetFBAvailableProductsPathRequest())
                .Then(res => { FbProductUrl = res.UriWithoutHost; });
        }
    }
}
