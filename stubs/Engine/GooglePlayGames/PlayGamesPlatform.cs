// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.PlayGamesPlatform). Nobody is ever signed in:
// Authenticate answers false and no server auth code is handed out.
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
            return false;
        }

        public void Authenticate(Action<bool, string> callback, bool silent)
        {
            callback(false, "Google Play Games is not available.");
        }

        public void SignOut()
        {
        }

        /// <summary>
        /// Without a signed-in player there is no code, so the callback is not called.
        /// </summary>
        public void GetServerAuthCode(Action<string> callback)
        {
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
