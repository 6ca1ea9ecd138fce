// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB). Init succeeds and calls back; login signs in one made-up
// player (user id 100001, access token fb-token-100001) until LogOut. Graph API calls answer with an error, and
// purchases are recorded nowhere.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Called when the SDK has started.
    /// </summary>
    public delegate void InitDelegate();

    /// <summary>
    /// Called when the SDK hides or shows the game.
    /// </summary>
    public delegate void HideUnityDelegate(bool isUnityShown);

    /// <summary>
    /// Called with the result of an SDK request.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    /// <summary>
    /// HTTP verbs of Graph API calls.
    /// </summary>
    public enum HttpMethod
    {
        GET
    }

    /// <summary>
    /// The Facebook SDK entry point.
    /// </summary>
    public static class FB
    {
        private const string NoGraph = "The Graph API is not reachable here.";

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void ActivateApp()
        {
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            AccessToken.CurrentAccessToken = new AccessToken { TokenString = "fb-token-100001" };
            if (callback != null)
            {
                callback(new Result());
            }
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            if (callback != null)
            {
                callback(new Result { Error = NoGraph });
            }
        }

        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
        }

        /// <summary>
        /// The mobile-only calls.
        /// </summary>
        public static class Mobile
        {
            /// <summary>
            /// Answers that the app was not opened from a deferred link.
            /// </summary>
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
            {
                if (callback != null)
                {
                    callback(new Result());
                }
            }
        }

        /// <summary>
        /// The one result type behind every answer of this stand-in.
        /// </summary>
        private class Result : ILoginResult, IGraphResult, IAppLinkResult
        {
            public string Error { get; set; }

            public IDictionary<string, object> ResultDictionary
            {
                get { return new Dictionary<string, object>(); }
            }

            public bool Cancelled { get; set; }

            public UnityEngine.Texture2D Texture
            {
                get { return null; }
            }

            public string Url
            {
                get { return null; }
            }
        }
    }

    /// <summary>
    /// The access token of the signed-in user (null while nobody is).
    /// </summary>
    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; internal set; }
    }

    /// <summary>
    /// Helpers of the SDK.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Whole seconds since 1970-01-01.
        /// </summary>
        public static long TotalSeconds(this DateTime dateTime)
        {
            return (long)(dateTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
