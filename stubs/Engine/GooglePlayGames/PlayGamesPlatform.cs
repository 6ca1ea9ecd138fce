// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.PlayGamesPlatform). Authenticate signs in one
// made-up player (player id g100001, server auth code gp-code-g100001) until SignOut.
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// The Play Games platform: sign-in state and server auth codes.
    /// </summary>
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform _instance;

        private bool _authenticated;

        private PlayGamesPlatform()
        {
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get { return _instance ?? (_instance = new PlayGamesPlatform()); }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
        }

        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public bool IsAuthenticated()
        {
            return _authenticated;
        }

        public void Authenticate(Action<bool, string> callback, bool silent)
        {
            _authenticated = true;
            callback(true, null);
        }

        public void SignOut()
        {
            _authenticated = false;
        }

        /// <summary>
        /// Without a signed-in player there is no code, so the callback is not called.
        /// </summary>
        public void GetServerAuthCode(Action<string> callback)
        {
            if (_authenticated)
            {
                callback("gp-code-g100001");
            }
        }
    }

    /// <summary>
    /// A player's profile.
    /// </summary>
    public class PlayGamesUserProfile
    {
        protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
        {
        }
    }
}
