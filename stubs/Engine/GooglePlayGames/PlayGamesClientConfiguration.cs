// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.BasicApi): the client configuration and its
// builder, and the response status.
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// What the client asks for when it signs in; the stand-in's made-up player needs none of it, so it holds nothing.
    /// </summary>
    public struct PlayGamesClientConfiguration
    {
        /// <summary>
        /// Builds a configuration step by step.
        /// </summary>
        public class Builder
        {
            public Builder RequestEmail()
            {
                return this;
            }

            public Builder RequestIdToken()
            {
                return this;
            }

            public Builder AddOauthScope(string scope)
            {
                return this;
            }

            public Builder RequestServerAuthCode(bool forceRefresh)
            {
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }

    /// <summary>
    /// Outcome of a Play Games call; positive values are successes.
    /// </summary>
    public enum ResponseStatus
    {
        Success = 1
    }
}
