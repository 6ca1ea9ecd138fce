using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.MRGC
{
    /// <summary>
    /// The game's link to the MRGC platform login, which names the signed-in platform player and a
    /// one-time hash for the server to check. The platform SDK is not part of this build, so no
    /// player is signed in and the request carries neither.
    /// </summary>
    public static class MRGCTools
    {
        public static MRLoginRequest GetLoginRequest(ClientVersionRequest clientVersion)
        {
            return new MRLoginRequest
            {
                MRUserId = string.Empty,
                OTPHash = string.Empty,
                ClientVersion = clientVersion,
                Language = LocalizationManager.CurrentLanguageCode
            };
        }
    }
}
