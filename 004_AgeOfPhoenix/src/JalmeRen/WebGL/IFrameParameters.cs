namespace JalmeRen.WebGL
{
    /// <summary>
    /// What a social network's page passes to the WebGL game in its iframe: the player's id there, the key that
    /// proves it, the app id, the language and which network it is. Only a WebGL build hosted by such a page gets
    /// them; everywhere else they are empty and SocialId is None.
    /// </summary>
    public static class IFrameParameters
    {
        public static readonly string UserId = string.Empty;
        public static readonly string AuthKey = string.Empty;
        public static readonly string AppId = string.Empty;
        public static readonly string Languange = string.Empty;
        public static readonly SocialId SocialId = SocialId.None;
    }
}
